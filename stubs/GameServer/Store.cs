// Stand-in for the game's web server: its store of players, in memory or in a JSON file.
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.Json;

namespace GameServer
{
    /// <summary>A player as the server keeps it (the shape of the login reply).</summary>
    public sealed class Oyuncu
    {
        public int Id { get; set; }
        public string Fuid { get; set; }
        public string AdSoyad { get; set; }
        public string EPosta { get; set; }
        public int Cip { get; set; }
        public int Tas { get; set; }
        public int Tecrube { get; set; }
        public int ToplamOyun { get; set; }
        public int KazanilanOyun { get; set; }
        public int BatilanOyun { get; set; }
        public bool SkinKraliyet { get; set; }
        public bool SkinSuratlar { get; set; }
        public bool B_FacePaylas { get; set; }
        public bool B_FaceDavet { get; set; }
        public bool B_CizmeTekli { get; set; }
        public bool B_CizmeEsli { get; set; }
        public bool B_CizmeDortlu { get; set; }
        public bool B_IlkOyunTekli { get; set; }
        public bool B_IlkOyunEsli { get; set; }
        public bool B_IlkOyunDortlu { get; set; }
        public bool B_IlkAlisveris { get; set; }
        public bool B_CK_IlkOdul { get; set; }
        public bool B_CK_IkinciOdul { get; set; }
        public bool B_CK_UcuncuOdul { get; set; }
        public bool B_OK_IlkOdul { get; set; }
        public bool B_OK_IkinciOdul { get; set; }
        public bool B_OK_UcuncuOdul { get; set; }
    }

    public sealed class Store
    {
        private readonly string file;

        public List<Oyuncu> Oyuncular { get; set; } = new List<Oyuncu>();
        public List<ArkadaslikTalebi> Talepler { get; set; } = new List<ArkadaslikTalebi>();

        public Store() : this(null) { }

        /// <summary>With a file, the store is read from it and written back after each change.</summary>
        public Store(string file)
        {
            this.file = file;
            if (file != null && File.Exists(file))
            {
                Store kayitli = JsonSerializer.Deserialize<Store>(File.ReadAllText(file));
                Oyuncular = kayitli.Oyuncular;
                Talepler = kayitli.Talepler;
            }
        }

        public Oyuncu Bul(int id, string fuid)
        {
            return Oyuncular.FirstOrDefault(o => o.Id == id && o.Fuid == fuid);
        }

        public void Kaydet()
        {
            if (file != null) File.WriteAllText(file, JsonSerializer.Serialize(this, new JsonSerializerOptions { WriteIndented = true }));
        }
    }
}
