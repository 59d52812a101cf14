using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace BELRINIX
{
    /// <summary>
    /// One reflector type: its light window and R² threshold from the reflector file, and the
    /// distance of the path aimed at it.
    /// </summary>
    [Serializable]
    public class Reflector
    {
        private string type = "";
        private double distance;
        private double minLight;
        private double maxLight;
        private double r2;

        public Reflector()
        {
        }

        public Reflector(string type, double minLight, double maxLight, double r2)
        {
            this.type = type;
            this.minLight = minLight;
            this.maxLight = maxLight;
            this.r2 = r2;
        }

        public string Type
        {
            get { return type; }
            set { type = value; }
        }

        /// <summary>
        /// Distance to the reflector in metres, entered with the path.
        /// </summary>
        public double Distance
        {
            get { return distance; }
            set { distance = value; }
        }

        public double MinLight
        {
            get { return minLight; }
            set { minLight = value; }
        }

        public double MaxLight
        {
            get { return maxLight; }
            set { maxLight = value; }
        }

        public double R2
        {
            get { return r2; }
            set { r2 = value; }
        }

        /// <summary>
        /// Reads a reflector file: a header line, then one reflector type a line with its
        /// MinLight, MaxLight and R² threshold separated by tabs.
        /// </summary>
        public static List<Reflector> readFile(string fileName)
        {
            List<Reflector> reflectors = new List<Reflector>();
            string[] lines = File.ReadAllLines(fileName);
            for (int i = 1; i < lines.Length; i++)
            {
                string[] fields = lines[i].Split('\t');
                if (fields.Length >= 4)
                {
                    reflectors.Add(new Reflector(fields[0].Trim(),
                        double.Parse(fields[1], CultureInfo.InvariantCulture),
                        double.Parse(fields[2], CultureInfo.InvariantCulture),
                        double.Parse(fields[3], CultureInfo.InvariantCulture)));
                }
            }
            return reflectors;
        }

        /// <summary>
        /// The current reflector file: Properties.Reflector currentRefFile, else the default one.
        /// </summary>
        public static string currentFile()
        {
            if (!String.IsNullOrEmpty(Properties.Reflector.Default.currentRefFile))
            {
                return Properties.Reflector.Default.currentRefFile;
            }
            return Properties.Reflector.Default.refLoc + "Default Reflector.txt";
        }

        public override string ToString()
        {
            return type;
        }
    }
}
