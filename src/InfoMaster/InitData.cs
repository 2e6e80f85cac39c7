using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Xml.Serialization;

namespace InfoMaster
{
    /// <summary>
    /// The settings, kept in an XML file beside the program.
    /// </summary>
    public class InitData
    {
        //ウィンドウ全体が見える大きさ(MonoではDejaVu Sansで7x14に拡大される)
        public Size MainFormSize = new Size(668, 945);
        public Size ImgSrchFrmSize = new Size(666, 497);
        //画像検索の画像サイズ
        public int ImgSrchSmplWH = 100;
        //ジャンル
        public List<string> Ganr = new List<string>();
        //LyricsMasterのフォルダ
        public string LMPath = "";
        [XmlIgnore]
        public string INI_FILE = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "InfoMaster.xml");

        /// <summary>
        /// Reads the settings file, or writes one with the defaults when it is missing.
        /// </summary>
        public void Load()
        {
            if (!File.Exists(INI_FILE))
            {
                Save();
                return;
            }
            InitData data;
            using (StreamReader sr = new StreamReader(INI_FILE))
            {
                data = (InitData)new XmlSerializer(typeof(InitData)).Deserialize(sr);
            }
            MainFormSize = data.MainFormSize;
            ImgSrchFrmSize = data.ImgSrchFrmSize;
            ImgSrchSmplWH = data.ImgSrchSmplWH;
            Ganr = data.Ganr;
            LMPath = data.LMPath;
        }

        public void Save()
        {
            using (StreamWriter sw = new StreamWriter(INI_FILE))
            {
                new XmlSerializer(typeof(InitData)).Serialize(sw, this);
            }
        }
    }
}
