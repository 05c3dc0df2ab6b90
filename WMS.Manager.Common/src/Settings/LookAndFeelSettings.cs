/*
 * Saves the application's default DevExpress look and feel (skin name, style and Windows XP theme
 * flag) to an XML file, and applies it back later. Save copies UserLookAndFeel.Default into a new
 * instance and serializes it. Load deserializes the same shape and copies the values back.
 */
using System;
using System.IO;
using System.Xml.Serialization;
using DevExpress.LookAndFeel;

namespace WMS.Manager.Common.Settings
{
    [Serializable]
    public class LookAndFeelSettings
    {
        public string SkinName;
        public LookAndFeelStyle Style;
        public bool UseWindowsXPTheme;
 
        public static void Save(string fileName)
        {
            LookAndFeelSettings settings = new LookAndFeelSettings();
            settings.SkinName = UserLookAndFeel.Default.SkinName;
            settings.Style = UserLookAndFeel.Default.Style;
            settings.UseWindowsXPTheme = UserLookAndFeel.Default.UseWindowsXPTheme;

            // FileMode.Create overwrites an existing file, so each save replaces the previous
            // settings entirely.
            using (FileStream stream = new FileStream(fileName, FileMode.Create))
            {
                XmlSerializer serializer = new XmlSerializer(typeof(LookAndFeelSettings));
                serializer.Serialize(stream, settings);
            }
        }
 
        public static void Load(string fileName)
        {
            if (File.Exists(fileName))
            {
                using (FileStream stream = new FileStream(fileName, FileMode.Open))
                {
                    XmlSerializer deserializer = new XmlSerializer(typeof(LookAndFeelSettings));
                    LookAndFeelSettings settings = null;
                    try
                    {
                        // A file that is not valid XML for this type raises
                        // InvalidOperationException. It is caught so that a damaged file leaves
                        // the current look unchanged, while I/O errors still propagate.
                        settings = deserializer.Deserialize(stream) as LookAndFeelSettings;
                    }
                    catch (InvalidOperationException)
                    {
                        settings = null;
                    }
                    if (settings != null)
                    {
                        UserLookAndFeel.Default.UseWindowsXPTheme = settings.UseWindowsXPTheme;
                        UserLookAndFeel.Default.Style = settings.Style;
                        UserLookAndFeel.Default.SkinName = settings.SkinName;
                    }
                }
            }
        }

    }
}
