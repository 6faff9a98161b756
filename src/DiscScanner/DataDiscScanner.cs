using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace DiscScanner
{
    /// <summary>
    /// The program's own lists of names that the data fields offer: drivers, vehicles, trailers,
    /// places and the pop-up comments. Each list is a UTF-8 text file, one name a line, in the
    /// program's data folder.
    /// </summary>
    public class DataDiscScanner
    {
        public List<string> Drivers;
        public List<string> Vehicles;
        public List<string> Trailers;
        public List<string> Locations;
        public List<string> Comments;

        private string PathAPPDATA;
        private Country COUNTRY;

        public DataDiscScanner(string PathAPPDATA, Country COUNTRY)
        {
            this.PathAPPDATA = PathAPPDATA;
            this.COUNTRY = COUNTRY;
            Drivers = Load("Drivers.txt");
            Vehicles = Load("Vehicles.txt");
            Trailers = Load("Trailers.txt");
            Locations = Load("Locations.txt");
            Comments = Load("Comments.txt");
        }

        private List<string> Load(string file)
        {
            List<string> list = new List<string>();
            try {
                if (File.Exists(PathAPPDATA + file)) {
                    foreach (string line in File.ReadAllLines(PathAPPDATA + file, Encoding.UTF8)) {
                        if (line.Trim() != "" && !list.Contains(line.Trim())) list.Add(line.Trim());
                    }
                }
            } catch (IOException) {
            }
            return list;
        }

        /// <summary>
        /// Writes every list back to its file.
        /// </summary>
        public void Save()
        {
            File.WriteAllLines(PathAPPDATA + "Drivers.txt", Drivers.ToArray(), Encoding.UTF8);
            File.WriteAllLines(PathAPPDATA + "Vehicles.txt", Vehicles.ToArray(), Encoding.UTF8);
            File.WriteAllLines(PathAPPDATA + "Trailers.txt", Trailers.ToArray(), Encoding.UTF8);
            File.WriteAllLines(PathAPPDATA + "Locations.txt", Locations.ToArray(), Encoding.UTF8);
            File.WriteAllLines(PathAPPDATA + "Comments.txt", Comments.ToArray(), Encoding.UTF8);
        }
    }
}
