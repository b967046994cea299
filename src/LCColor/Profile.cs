/*
 * Keeps the list of named colour-setting profiles as JSON in a folder under the user's roaming
 * application data. Load never throws: a missing file, an unreadable file or bad JSON all give an
 * empty list. Save creates the folder first and reports any failure as false.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Web.Script.Serialization;

namespace LCColor
{
    // Um perfil: ajustes de cor com nome.
    internal sealed class Profile
    {
        public string Name;
        public ColorSettings Settings = new ColorSettings();
    }

    // Pasta de dados do usuário (perfis e licença) e gravação dos perfis em perfis.json.
    internal static class ProfileStore
    {
        /// <summary>
        /// A public field that is not readonly; changing it moves where both Load and Save look.
        /// </summary>
        public static string Root = Path.Combine(
            Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "LCColor");

        static string FilePath { get { return Path.Combine(Root, "perfis.json"); } }

        public static List<Profile> Load()
        {
            try
            {
                // A file whose content is "null" deserialises to null, which is replaced by an
                // empty list.
                if (File.Exists(FilePath))
                    return new JavaScriptSerializer().Deserialize<List<Profile>>(File.ReadAllText(FilePath)) ?? new List<Profile>();
            }
            catch { }
            return new List<Profile>();
        }

        public static bool Save(List<Profile> profiles)
        {
            try
            {
                Directory.CreateDirectory(Root);
                File.WriteAllText(FilePath, new JavaScriptSerializer().Serialize(profiles));
                return true;
            }
            catch { return false; }
        }
    }
}
