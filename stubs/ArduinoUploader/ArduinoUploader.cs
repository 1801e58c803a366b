using System;
using System.Collections.Generic;

namespace ArduinoUploader
{
    public class ArduinoSketchUploaderOptions // used with an object initializer
    {
        public string FileName { get { throw new System.NotImplementedException(); } set { } }
        public string PortName { get { throw new System.NotImplementedException(); } set { } }
        public ArduinoUploader.Hardware.ArduinoModel ArduinoModel { get { throw new System.NotImplementedException(); } set { } }
    }
    public class ArduinoSketchUploader
    {
        public ArduinoSketchUploader(ArduinoSketchUploaderOptions options) { throw new System.NotImplementedException(); }
        public void UploadSketch() { throw new System.NotImplementedException(); }
    }
}

namespace ArduinoUploader.Hardware
{
    public enum ArduinoModel { Micro, UnoR3 }
}
