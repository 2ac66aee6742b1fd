/*
 * Keeps one shared list of StepperDecayMode profiles, loaded from an XML file on first read and
 * written back whenever the list is replaced. The file name is relative, so it resolves against
 * the process's current directory. Changes made to the returned list stay in memory until
 * Serialize is called or the list is assigned again.
 */
using System.Collections.Generic;

namespace Fenlenex.ACSModel.Stepper
{
    public class StepperDecayModeProfiles
    {
        const string _profilesFilename = "stepperDecayProfiles.xml";

        private static List<StepperDecayMode> _profiles{get;set;}
        public static List<StepperDecayMode> Profiles
        {

            // The first read loads the file. If the file is absent, an empty list is created, and
            // it is not written to disk until the setter or Serialize runs.
            get
            {
                // create a new list if it doesn't exist yet.
                if (_profiles == null)
                {
                    Deserialize();
                    if (_profiles == null)
                    {
                        _profiles = new List<StepperDecayMode>();
                    }
                }
                return _profiles;
            }
            set
            {
                // Assigning the list overwrites the file at once.
                _profiles = value;
                Serialize();
            }
        }

        public static void Serialize()
        {
            // Writes whatever _profiles holds, replacing any existing file.
            System.Xml.Serialization.XmlSerializer x =
                new System.Xml.Serialization.XmlSerializer(typeof(List<StepperDecayMode>));
            System.IO.StreamWriter writer =
                new System.IO.StreamWriter(_profilesFilename);
            x.Serialize(writer, _profiles);
            writer.Close();
        }

        public static void Deserialize()
        {
            string filename = _profilesFilename;
            // When the file does not exist, _profiles is left unchanged.
            if (System.IO.File.Exists(filename))
            {
                System.Xml.Serialization.XmlSerializer x =
                    new System.Xml.Serialization.XmlSerializer(typeof(List<StepperDecayMode>));
                System.IO.StreamReader reader =
                    new System.IO.StreamReader(filename);
                _profiles = (List<StepperDecayMode>)x.Deserialize(reader);
                reader.Close();
            }
        }   
    }
}
