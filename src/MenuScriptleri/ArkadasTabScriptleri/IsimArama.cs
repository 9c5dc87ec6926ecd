/*
 * Filters the rows under ContentPanel by the typed text: each row stays visible only if the
 * lowercased text of its child 3 contains the lowercased input.
 */
using UnityEngine;
using UnityEngine.UI;

namespace MenuScriptleri.ArkadasTabScriptleri
{
    public class IsimArama : MonoBehaviour
    {
        public GameObject ContentPanel;
        public void DegerDegisimi()
        {
            string filter = gameObject.GetComponent<InputField>().text.ToLower();
            foreach (Transform arkadas in ContentPanel.transform)
            {
                string ArkadasIsim = arkadas.transform.GetChild(3).GetComponent<Text>().text.ToLower();
                // An empty input matches every name, so clearing the field shows all rows again.
                arkadas.gameObject.SetActive(ArkadasIsim.Contains(filter));
            }
        }
    }
}
