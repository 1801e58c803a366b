// Stand-in for the ArduinoUploader library (the board is a device): reads and checks an Intel HEX file
// and writes its data bytes to the named serial port, where the serial-device stand-in logs them.
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Ports;

namespace ArduinoUploader
{
    public class ArduinoSketchUploaderOptions // used with an object initializer
    {
        public string FileName { get; set; }
        public string PortName { get; set; }
        public ArduinoUploader.Hardware.ArduinoModel ArduinoModel { get; set; }
    }

    public class ArduinoSketchUploader
    {
        readonly ArduinoSketchUploaderOptions options;

        public ArduinoSketchUploader(ArduinoSketchUploaderOptions options) { this.options = options; }

        public void UploadSketch()
        {
            // The callers build Windows paths ("...\\firmware\\X.hex").
            List<byte> data = ReadHex(options.FileName.Replace('\\', Path.DirectorySeparatorChar));
            using (var port = new SerialPort(options.PortName, options.ArduinoModel == Hardware.ArduinoModel.UnoR3 ? 115200 : 57600))
            {
                port.Open();
                port.Write(data.ToArray(), 0, data.Count);
            }
        }

        // Intel HEX: ":" count(1) address(2) type(1) data(count) checksum(1), the bytes of a record
        // summing to 0; type 00 is data, 01 the end record.
        static List<byte> ReadHex(string fileName)
        {
            var data = new List<byte>();
            foreach (string line in File.ReadAllLines(fileName))
            {
                string record = line.Trim();
                if (record == "") continue;
                if (record[0] != ':' || record.Length < 11 || record.Length % 2 == 0) throw new InvalidDataException("Not an Intel HEX record: " + record);
                var bytes = new byte[(record.Length - 1) / 2];
                for (int i = 0; i < bytes.Length; i++) bytes[i] = Convert.ToByte(record.Substring(1 + i * 2, 2), 16);
                int sum = 0;
                foreach (byte b in bytes) sum += b;
                if (bytes[0] != bytes.Length - 5 || (sum & 0xFF) != 0) throw new InvalidDataException("Bad Intel HEX record: " + record);
                if (bytes[3] == 1) return data;
                if (bytes[3] == 0) for (int i = 4; i < bytes.Length - 1; i++) data.Add(bytes[i]);
            }
            throw new InvalidDataException("Intel HEX file has no end record: " + fileName);
        }
    }
}

namespace ArduinoUploader.Hardware
{
    public enum ArduinoModel { Micro, Leonardo, UnoR3 }
}
