/*
 * Holds one event, made of header data plus groups of participants keyed by index, and persists it
 * as XML; Import reads a fixed-record binary .pln file instead. Open and Import both call Clear
 * first. They then number groups and persons through the self-incrementing NextGroupIndex and
 * NextPersonIndex counters, so keys follow load order rather than anything stored in the file.
 * Save writes exactly the elements Open looks for and keeps the previous file as .old until
 * writing succeeds. Judge counts set through the CountJudges property are clamped to the
 * MinJudges..MaxJudges settings.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO;
using System.Xml;
using System.Xml.XPath;
using System.Windows.Forms;
using Preisplatteln.Properties;

namespace Preisplatteln
{
    public class PlnEvent
    {
        private string name = "";           // Name of the event
        private string location = "";       // Location of the event
        private DateTime date = DateTime.Today;// Date of the event
        /// <summary>
        /// Open overwrites this field from the file, but Save always writes the running
        /// application's version rather than this field.
        /// </summary>
        private string version = Application.ProductVersion; // Version of the file
        /// <summary>
        /// Defaults to the maximum judge count from settings; Clear restores this value.
        /// </summary>
        private int countJudges = Settings.Default.MaxJudges;

        public string Name
        {
            get { return name; }
            set { name = value; }
        }

        public string Location
        {
            get { return location; }
            set { location = value; }
        }

        public DateTime Date
        {
            get { return date; }
            set { date = value; }
        }

        public int CountJudges
        {
            get { return countJudges; }
            set
            {
                // Clamps the value into the settings range. For example, with MinJudges 1 and
                // MaxJudges 7, setting 9 stores 7 and setting 0 stores 1.
                countJudges = value;
                if (countJudges < Settings.Default.MinJudges)
                {
                    countJudges = Settings.Default.MinJudges;
                }
                if (countJudges > Settings.Default.MaxJudges)
                {
                    countJudges = Settings.Default.MaxJudges;
                }
            }
        }



        /// <summary>
        /// Starts at -1 so that the first read of NextPersonIndex yields 0.
        /// </summary>
        private int _nextPersonIndex = -1;
        public int NextPersonIndex
        {
            // Each read advances the counter, so reading this property has a side effect. Read it
            // once per person and store the result, as Open and Import do with person.Index.
            get 
            {
                _nextPersonIndex++;
                return _nextPersonIndex;
            }
        }

        private int maxNumberRittern = 5;
        public int MaxNumberRittern
        {
            get { return maxNumberRittern; }
            set { maxNumberRittern = value; }
        }

        /// <summary>
        /// Uses the same scheme as the person counter, so the first group gets index 0.
        /// </summary>
        private int _nextGroupIndex = -1;
        public int NextGroupIndex
        {
            get 
            {
                _nextGroupIndex++;
                return _nextGroupIndex;
            }
        }
        
        /// <summary>
        /// Keyed by group index, so enumeration, and therefore Save's output order, follows
        /// ascending index.
        /// </summary>
        public SortedList<int, PlnGroup> Gruppen = new SortedList<int, PlnGroup>();

        public void Clear()
        {
            // Resets the groups, name, judge count and both counters. Location, date, version and
            // the Rittern limit keep their current values.
            Gruppen.Clear();
            name = "";
            countJudges = Settings.Default.MaxJudges;
            _nextGroupIndex = -1;
            _nextPersonIndex = -1;
        }

        /// <summary>
        /// Move a group to a new index, while shifting the group that occupies the new index to the old index
        /// </summary>
        /// <param name="currentIndex">current index</param>
        /// <param name="newIndex">new index</param>
        public void MoveGroup(int currentIndex, int newIndex)
        {
            // Example: with groups at keys 0 and 1, MoveGroup(0, 1) puts the former group 0 at key
            // 1 and the former group 1 at key 0. Each group's own Index is updated to match its
            // new key.
            if (Gruppen.ContainsKey(newIndex))
            {
                PlnGroup group = Gruppen[newIndex];
                group.Index = currentIndex;
                Gruppen[newIndex] = Gruppen[currentIndex];
                Gruppen[newIndex].Index = newIndex;
                Gruppen[currentIndex] = group;
            }
            else
            {
                // The target key is free, so the group is re-keyed and its old key removed,
                // leaving a gap at currentIndex.
                Gruppen[newIndex] = Gruppen[currentIndex];
                Gruppen[newIndex].Index = newIndex;
                Gruppen.Remove(currentIndex);
            }
        }

        public bool Open(string xmlFile)
        {
            // Records whether the reader is inside a Teilnehmer element, so child names such as
            // Nachname are applied only to the current person.
            string element = "";
            // These are the person and group currently being filled. Each is committed and
            // replaced with a new object when its closing tag is reached.
            PlnPerson person = new PlnPerson();
            PlnGroup group = new PlnGroup();

            Clear();
            
            XmlTextReader reader = null;
            try
            {
                reader = new XmlTextReader(xmlFile);
                // A null resolver keeps the reader from fetching external DTDs or entities.
                reader.XmlResolver = null;

                while (reader.Read())
                {
                    // Closing tags commit the pending objects: a person goes into the current
                    // group and a group into Gruppen, each with a freshly drawn index. A person's
                    // closing tag must come before its group's closing tag, or the person lands in
                    // the next group.
                    if (reader.NodeType == XmlNodeType.EndElement)
                    {
                        if (reader.Name == "Teilnehmer")
                        {
                            element = "";
                            person.Index = NextPersonIndex;
                            group.Persons.Add(person.Index, person);
                            person = new PlnPerson();
                        }
                        if (reader.Name == "Gruppe")
                        {
                            element = "";
                            group.Index = NextGroupIndex;
                            Gruppen.Add(group.Index, group);
                            group = new PlnGroup();
                        }
                    }
                    if (reader.NodeType == XmlNodeType.Element)
                    {
                        switch (reader.Name)
                        {
                            // ReadString returns the element's text content. Any parse call below
                            // that meets malformed text throws, and the catch block handles it.
                            case "Version": version = reader.ReadString(); break;
                            case "Name":name = reader.ReadString(); break;
                            case "Ort":location = reader.ReadString(); break;
                            // This is a culture-dependent parse of the text Save wrote with
                            // ToShortDateString. The round trip relies on both running under
                            // matching culture settings.
                            case "Datum": date = DateTime.Parse(reader.ReadString()); break;
                            // Goes through the property so that an out-of-range count in the file
                            // is clamped.
                            case "Preisrichter": CountJudges = int.Parse(reader.ReadString()); break;
                            case "MaxNummerRittern": maxNumberRittern = int.Parse(reader.ReadString()); break;
                            case "Gruppe":
                                element = "Gruppe";
                                group.Name = reader.GetAttribute("name");
                                // A self-closing Gruppe element produces no EndElement node, so an
                                // empty group has to be committed here instead.
                                if (reader.IsEmptyElement)
                                {
                                    element = "";
                                    group.Index = NextGroupIndex;
                                    Gruppen.Add(group.Index, group);
                                    group = new PlnGroup();
                                }
                                break;
                            case "Teilnehmer":
                                element = "Teilnehmer";
                                break;
                        }
                        if (element == "Teilnehmer")
                        {
                            switch (reader.Name)
                            {
                                case "Nachname": person.LastName = reader.ReadString(); break;
                                case "Vorname": person.FirstName = reader.ReadString(); break;
                                case "Startnummer": person.Number = int.Parse(reader.ReadString()); break;
                                case "Zugewiesen": person.Assigned = bool.Parse(reader.ReadString()); break;
                                case "Geschlecht": person.Gender = int.Parse(reader.ReadString()); break;
                                case "Verein": person.Society = reader.ReadString(); break;
                                case "RitternAlleWerte": person.RitternAllValues = bool.Parse(reader.ReadString()); break;
                                case "Wertung":
                                    // The nummer attribute selects the array slot; for example,
                                    // nummer="2" fills Judgment[2]. Save writes Rittern slots 0 to
                                    // 7, where slot 7 is the sum.
                                    int juryIndex = int.Parse(reader.GetAttribute("nummer"));
                                    person.Judgment[juryIndex] = decimal.Parse(reader.ReadString());
                                    break;
                                case "Rittern":
                                    juryIndex = int.Parse(reader.GetAttribute("nummer"));
                                    person.JudgmentRittern[juryIndex] = decimal.Parse(reader.ReadString());
                                    break;

                            }

                        }

                    }

                }
                reader.Close();
                return true;
            }
            catch (Exception e)
            {
                // Clear has already run, so whatever was read before the failure stays in this
                // object when false is returned.
                if (reader != null)
                    reader.Close();
                MessageBox.Show("Fehler beim Laden der Veranstaltung.\n" + e.Message, "Veranstaltung laden", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return false;

            }
        }

        public bool Save(string xmlFile)
        {
            //Backup old file
            if (File.Exists(xmlFile))
            {
                // The existing file becomes xmlFile + ".old", replacing any older backup. This
                // backup is deleted only after the new file has been written completely.
                if (File.Exists(xmlFile + ".old"))
                {
                    File.Delete(xmlFile + ".old");
                }
                File.Move(xmlFile, xmlFile + ".old");
            }

            
            XmlTextWriter w;
            try
            {
                // The file uses the platform default encoding, which XmlTextWriter names in the
                // XML declaration so that a reader can decode it.
                w = new XmlTextWriter(xmlFile, System.Text.Encoding.Default);
                w.Formatting = Formatting.Indented;
                w.Indentation = 3;
                w.IndentChar = ' ';

                // Passing true marks the document as standalone in the declaration.
                w.WriteStartDocument(true);
                w.WriteStartElement("Platteln");

                w.WriteElementString("Version", Application.ProductVersion);
                w.WriteElementString("Name", Name);
                w.WriteElementString("Ort", location);
                w.WriteElementString("Datum", date.ToShortDateString());
                w.WriteElementString("Preisrichter", CountJudges.ToString());
                w.WriteElementString("MaxNummerRittern", maxNumberRittern.ToString());

                w.WriteStartElement("Gruppen");

                foreach (KeyValuePair<int, PlnGroup> group in Gruppen)
                {
                    w.WriteStartElement("Gruppe");
                    w.WriteAttributeString("name", group.Value.Name);

                    foreach (KeyValuePair<int, PlnPerson> person in group.Value.Persons)
                    {
                        w.WriteStartElement("Teilnehmer");
                        w.WriteElementString("Nachname", person.Value.LastName);
                        w.WriteElementString("Vorname", person.Value.FirstName);
                        w.WriteElementString("Startnummer", person.Value.Number.ToString());
                        w.WriteElementString("Zugewiesen", person.Value.Assigned.ToString());
                        w.WriteElementString("Geschlecht", person.Value.Gender.ToString());
                        w.WriteElementString("Verein", person.Value.Society);
                        w.WriteElementString("RitternAlleWerte", person.Value.RitternAllValues.ToString());
                        // Seven judgment values, slots 0 to 6, are always written regardless of
                        // CountJudges. Open reads back whichever slots appear.
                        for (int i = 0; i < 7; i++)
                        {
                            w.WriteStartElement("Wertung");
                            w.WriteAttributeString("nummer",i.ToString());
                            w.WriteString(person.Value.Judgment[i].ToString());
                            w.WriteEndElement();
                        }
                        // Writes eight Rittern values: slots 0 to 6 plus slot 7, which holds the
                        // sum.
                        for (int i = 0; i <= 7; i++) // 7 = Sum
                        {
                            w.WriteStartElement("Rittern");
                            w.WriteAttributeString("nummer", i.ToString());
                            w.WriteString(person.Value.JudgmentRittern[i].ToString());
                            w.WriteEndElement();
                        }
                        
                        w.WriteEndElement();
                    }

                    w.WriteEndElement();
                }
                w.WriteEndElement();

                w.WriteEndDocument();
                w.Close();

            }
            catch (Exception e)
            {
                // On failure the previous content remains in xmlFile + ".old", and it is not moved
                // back.
                MessageBox.Show("Speichern der Veranstaltung fehlgeschlagen: " + e.Message,"Veranstaltung speichern",MessageBoxButtons.OK,MessageBoxIcon.Exclamation);
                return false;
            }
            File.Delete(xmlFile + ".old");
            return true;
        }


        #region Import

        /// <summary>
        /// Heuristic based on the first name's ending that returns 0, 1 or 2. Endings in the first
        /// list give 1; for example, "Anna" ends in "a". A name ending in uppercase "I" or "V", or
        /// an empty name, gives 2; this check runs second, so it overrides 1. Any other name stays
        /// 0. The comparisons are case-sensitive, so "ANNA" yields 0.
        /// </summary>
        private int guessGender(string firstname)
        {
            int gender = 0;
            if (firstname.EndsWith("e") ||
                firstname.EndsWith("a") ||
                firstname.EndsWith("ah") ||
                firstname.EndsWith("é") ||
                firstname.EndsWith("dith") ||
                firstname.EndsWith("rin") ||
                firstname.EndsWith("ffi") ||
                firstname.EndsWith("ni") ||
                firstname.EndsWith("athi") ||
                firstname.EndsWith("eth"))
            {
                gender = 1;
            }
            if (firstname.EndsWith("I") ||
                firstname.EndsWith("V") ||
                firstname == "")
            {
                gender = 2;
            }

            return gender;
        }
        
        /// <summary>
        /// Imports a binary .pln file. Any other extension returns false without reading, although
        /// Clear has already emptied the event.
        /// </summary>
        public bool Import(string filename)
        {
            Clear();

            if (Path.GetExtension(filename) == ".pln")
            {
                byte[] buffer;

                FileInfo fileInfo = new FileInfo(filename);
                int version=0;
                int countGroups=0;
                int countJudges=0;
                int recordLen = 0;

                // The format version is inferred from which record length divides the file size
                // evenly, trying the longest first; the quotient is the group count. If no length
                // divides evenly, countGroups stays 0, no group is read, and the method still
                // returns true.
                const int recordLenExt=29196;
                int recordLenStd = recordLenExt - 8;
                int recordLenMin = recordLenExt - 10;
                


                if (fileInfo.Length % recordLenExt == 0)
                {
                    version = 3; // Is Exactly 3rd version
                    countGroups = (int)(Math.Round((decimal)fileInfo.Length/recordLenExt)); // Count of groups
                    countJudges = 7; // Count of judge values
                }
                else if (fileInfo.Length % recordLenStd == 0)
                {
                    version = 2; // Is Exactly 2nd version 
                    countGroups = (int)(Math.Round((decimal)fileInfo.Length / recordLenStd)); // Count of groups
                    countJudges = 6; // Count of judge values
                }
                else if (fileInfo.Length % recordLenMin == 0)
                {
                    version = 1; // Is Exactly 1st version
                    countGroups = (int)(Math.Round((decimal)fileInfo.Length / recordLenMin)); // Count of groups
                    countJudges = 6; // Count of judge values
                }

                // This is the field, not the local variable of the same name. It starts at the
                // minimum and is raised below to the highest judge slot holding a non-zero value;
                // for example, a value in slot 4 lifts it to 5.
                this.countJudges = Settings.Default.MinJudges;

                BinaryReader reader = new BinaryReader(File.Open(filename, FileMode.Open));
                try
                {

                    for (int g = 0; g < countGroups; g++)
                    {
                        PlnGroup group = new PlnGroup();
                        group.Index = NextGroupIndex;
                        // Each group record starts with a 50-byte fixed-width name, followed by
                        // one byte that is skipped.
                        buffer = reader.ReadBytes(50);
                        group.Name = Encoding.Default.GetString(buffer).Trim();
                        reader.ReadByte(); // Gruppe fertig
                        
                        // Each group has 201 person slots (0 through 200), read whether filled or
                        // not because the record length is fixed.
                        for (int p = 0; p <= 200; p++)
                        {
                            PlnPerson person = new PlnPerson();
                            person.Index = NextPersonIndex;
                            // Layout of one slot: a number byte, a 40-byte name, a 30-byte
                            // society, one Int64 per judge, one skipped Int64 and an Int64 Rittern
                            // total. In versions 2 and 3 these are followed by a boolean and a
                            // byte that are read and discarded.
                            person.Number = reader.ReadByte();
                            buffer = reader.ReadBytes(40);
                            person.LastName = Encoding.Default.GetString(buffer).Trim();

                            // The name field holds the last and first names together. For example,
                            // "Huber Franz Josef" becomes LastName "Huber" and FirstName "Franz
                            // Josef".
                            if (person.LastName.Contains(' '))
                            {
                                string[] parts = person.LastName.Split(' ');
                                person.LastName = parts[0];
                                for (int i = 1; i < parts.Length; i++)
                                {
                                    person.FirstName += parts[i] + " ";
                                }
                                person.FirstName = person.FirstName.Trim();
                            }
                            person.Gender = guessGender(person.FirstName);

                            buffer = reader.ReadBytes(30);
                            person.Society = Encoding.Default.GetString(buffer).Trim();

                            for (int j = 0; j < countJudges; j++)
                            {
                                // Values are stored as integers scaled by 10000, so a raw 75000
                                // becomes 7.5.
                                person.Judgment[j] = (decimal)reader.ReadInt64() / 10000; // decimal from decimal(18,4)
                                if (person.Judgment[j] != 0 && this.countJudges < j+1) this.countJudges = j + 1;
                            }
                            reader.ReadInt64();
                            decimal totalRittern = (decimal)reader.ReadInt64()/10000;
                            if (totalRittern > 0)
                            {
                                // Passes the judge count found so far across all persons read, not
                                // just this person's.
                                person.SetRitternFromTotal(totalRittern, CountJudges);
                            }
                            if (version > 1) 
                            {
                                reader.ReadBoolean();
                                reader.ReadByte();
                            }

                            
                            // Unused slots are detected by comparing against a name made of forty
                            // zero bytes and are skipped. They have still consumed a person index,
                            // so the keys of kept persons can have gaps.
                            if (person.LastName != Encoding.Default.GetString(new byte[40]))
                            {
                                group.Persons.Add(person.Index, person);
                            }

                        }
                        // A group is added even when none of its slots held a person.
                        Gruppen.Add(group.Index, group);
                    }
                }
                finally
                {
                    reader.Close();
                }
                return true;
            }
            return false;
        }

        #endregion // Import        
    }
}
