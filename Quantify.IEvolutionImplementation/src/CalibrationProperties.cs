/*
 * Converts calibration settings to and from a fixed 28-byte little-endian record: a 4-byte unit
 * code, then three 8-byte doubles for length, scale factor and scale, read back in write order.
 */
using System;
using System.Linq;

namespace Quantify.IEvolutionImplementation
{
    internal class CalibrationProperties
    {
        public RenviTra.IEvolution.IEMeasureUnits CalibrationMeasureUnit { get; set; }

        public double CalibrationLenght { get; set; }

        public double ScaleFactor { get; set; }

        public double Scale { get; set; }

        /// <summary>
        /// Matches the ToBytes layout: 4 + 3 × 8 = 28.
        /// </summary>
        public int Size => 28;

        public byte [] ToBytes ()
        {
            System.IO.MemoryStream ms = new System.IO.MemoryStream();
            System.IO.BinaryWriter bw = new System.IO.BinaryWriter(ms);

            bw.Write ((int) CalibrationMeasureUnit);
            bw.Write (CalibrationLenght);
            bw.Write (ScaleFactor);
            bw.Write (Scale);


            // GetBuffer returns the whole internal array, which can be longer than what was
            // written, so only the first ms.Length bytes are copied.
            byte [] result = ms.GetBuffer().Take((int)ms.Length).ToArray();

            bw.Close();

            return result;
        }

        public bool ReadFromBytes(byte[] buffer)
        {
            bool result = false;

            // Any other length returns false and leaves every property unchanged.
            if (buffer.Length == Size)
            {
                System.IO.MemoryStream ms = new System.IO.MemoryStream(buffer);

                System.IO.BinaryReader br = new System.IO.BinaryReader(ms);

                // Enum.ToObject accepts integers that are not defined members of the enum.
                CalibrationMeasureUnit = (RenviTra.IEvolution.IEMeasureUnits) Enum.ToObject (typeof (RenviTra.IEvolution.IEMeasureUnits), br.ReadInt32());
                CalibrationLenght = br.ReadDouble();
                ScaleFactor = br.ReadDouble();
                Scale = br.ReadDouble();

                br.Close ();

                result = true;
            }

            return result;
        }


    }
}
