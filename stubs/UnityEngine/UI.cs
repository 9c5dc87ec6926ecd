// Stand-in for Unity's UI package (UnityEngine.UI): plain holders of what the code sets and reads.
namespace UnityEngine.EventSystems
{
    public class UIBehaviour : MonoBehaviour { }
}

namespace UnityEngine.UI
{
    public class Graphic : EventSystems.UIBehaviour
    {
        public virtual Color color { get; set; } = Color.white;
    }

    public class MaskableGraphic : Graphic { }

    public class Image : MaskableGraphic
    {
        public Sprite sprite { get; set; }
        public float fillAmount { get; set; } = 1f;
    }

    public class Text : MaskableGraphic
    {
        public virtual string text { get; set; } = "";
    }

    public class Selectable : EventSystems.UIBehaviour
    {
        public bool interactable { get; set; } = true;
    }

    public class Toggle : Selectable
    {
        public bool isOn { get; set; }
    }

    public class InputField : Selectable
    {
        private string value = "";

        /// <summary>The field's text, shown in the Text component of the same object or a child.</summary>
        public string text
        {
            get { return value; }
            set
            {
                this.value = value ?? "";
                Text shown = null;
                // Only direct children are searched, and the first Text found is updated, unlike
                // Unity's InputField, which writes through its assigned textComponent.
                foreach (Transform child in transform) shown = shown ?? child.gameObject.GetComponents<Text>().FirstOrNull();
                if (shown != null) shown.text = this.value;
            }
        }
    }

    public abstract class BaseMeshEffect : EventSystems.UIBehaviour { }

    public class Shadow : BaseMeshEffect
    {
        public Color effectColor { get; set; }
    }

    public class Outline : Shadow { }

    internal static class ArrayExtensions
    {
        internal static T FirstOrNull<T>(this T[] items) where T : class { return items.Length == 0 ? null : items[0]; }
    }
}
