using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.IO.Compression;
using System.Text;
using System.Xml;

namespace PrisaTix
{
    /// <summary>
    /// An OpenDocument text file whose text-input fields (text:text-input, named by
    /// text:description) are filled and saved under a new name, which is then opened with OoExe.
    /// </summary>
    public class Odt
    {
        private const string NsText = "urn:oasis:names:tc:opendocument:xmlns:text:1.0";

        /// <summary>
        /// The office program OpenInOo starts with the saved document.
        /// </summary>
        public static string OoExe;

        private readonly byte[] _Package;
        private readonly XmlDocument _Content;

        public OdtInputs Inputs { get; }

        /// <summary>
        /// Reads the document; a relative name not found in the current folder is looked up in
        /// the program folder.
        /// </summary>
        public Odt(string odtFile)
        {
            _Package = File.ReadAllBytes(File.Exists(odtFile) ? odtFile : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, odtFile));
            _Content = new XmlDocument { PreserveWhitespace = true };
            using (ZipArchive zip = new ZipArchive(new MemoryStream(_Package), ZipArchiveMode.Read))
            using (Stream s = zip.GetEntry("content.xml").Open())
                _Content.Load(s);
            Inputs = new OdtInputs(_Content.GetElementsByTagName("text-input", NsText));
        }

        /// <summary>
        /// Saves the document with the filled fields as fileToSave and opens it with OoExe.
        /// </summary>
        public void OpenInOo(string fileToSave)
        {
            File.WriteAllBytes(fileToSave, _Package);
            using (ZipArchive zip = ZipFile.Open(fileToSave, ZipArchiveMode.Update))
            {
                zip.GetEntry("content.xml").Delete();
                using (Stream s = zip.CreateEntry("content.xml").Open())
                using (XmlWriter w = XmlWriter.Create(s, new XmlWriterSettings { Encoding = new UTF8Encoding(false) }))
                    _Content.Save(w);
            }
            // The office program gets the full path in the separators of this system.
            string sFile = Path.GetFullPath(Path.DirectorySeparatorChar == '/' ? fileToSave.Replace('\\', '/') : fileToSave);
            Process.Start(new ProcessStartInfo(OoExe, "\"" + sFile + "\"") { UseShellExecute = false }).Dispose();
        }
    }

    /// <summary>
    /// The text-input fields of an Odt by name; a name used by several fields sets all of them.
    /// </summary>
    public class OdtInputs
    {
        private readonly Dictionary<string, List<XmlElement>> _Fields = new Dictionary<string, List<XmlElement>>();
        private readonly List<string> _Names = new List<string>();

        internal OdtInputs(XmlNodeList fields)
        {
            foreach (XmlElement field in fields)
            {
                string sName = field.GetAttribute("description", "urn:oasis:names:tc:opendocument:xmlns:text:1.0");
                if (!_Fields.ContainsKey(sName))
                {
                    _Fields[sName] = new List<XmlElement>();
                    _Names.Add(sName);
                }
                _Fields[sName].Add(field);
            }
        }

        public IEnumerable<string> FieldNames
        {
            get { return _Names.ToArray(); }
        }

        public string this[string name]
        {
            set
            {
                foreach (XmlElement field in _Fields[name])
                    field.InnerText = value ?? "";
            }
        }
    }
}
