using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Ports;
using System.Threading;

namespace Lightgun
{
    public partial class LorlevikLightgun
    {
        /// <summary>
        /// The gun's serial port, open from the constructor until the gun is killed. Every write
        /// to it, the aim pipeline's included, goes under lock (ComPort).
        /// </summary>
        public SerialPort ComPort;

        Form1 form;
        Thread worker;
        DateTime wokeAt = DateTime.Now;

        /// <summary>
        /// Guards the changes between sleeping, running and killed, so that a camera is never
        /// started for a gun that is killed.
        /// </summary>
        readonly object stateLock = new object();

        /// <summary>
        /// The camera and the aim pipeline of a running gun. The camera runs exactly while the gun
        /// is awake and not killed: StartCamera is called on waking (or at connect for a gun that
        /// starts awake), StopCamera on going to sleep and when the gun is killed, both under
        /// stateLock, StopCamera possibly on the form's thread. Once StopCamera returns, the pipeline
        /// must no longer read the port, as the worker reads it while the gun sleeps.
        /// </summary>
        partial void StartCamera();
        partial void StopCamera();

        /// <summary>
        /// Writes one frame [170, command, b2, b3, b4, b5, 187] to the gun under lock (ComPort).
        /// A gun that is gone does not throw here (as MoveMouse's write): the next refresh kills it.
        /// </summary>
        public void SendCommand(int command, int b2, int b3, int b4, int b5)
        {
            byte[] data = { 170, (byte)command, (byte)b2, (byte)b3, (byte)b4, (byte)b5, 187 };
            lock (ComPort)
            {
                try
                {
                    ComPort.Write(data, 0, 7);
                }
                catch (Exception e) when (e is TimeoutException || e is IOException || e is InvalidOperationException)
                {
                }
            }
        }

        /// <summary>
        /// Sends a query and reads up to count answer bytes; a gun that does not answer within the
        /// read timeout gives fewer.
        /// </summary>
        byte[] Ask(int command, int count)
        {
            while (ComPort.BytesToRead > 0) ComPort.ReadByte();
            SendCommand(command, 0, 0, 0, 0);
            var answer = new List<byte>();
            try
            {
                while (answer.Count < count)
                {
                    int b = ComPort.ReadByte();
                    if (b < 0) break;
                    answer.Add((byte)b);
                }
            }
            catch (TimeoutException)
            {
            }
            return answer.ToArray();
        }

        /// <summary>
        /// The gun's calibration (104 for X, 105 for Y): high * 256 + low - 10000, in hundredths.
        /// Values past ±99, as when nothing comes, give 0.
        /// </summary>
        double ReadCalibration(int command)
        {
            byte[] answer = Ask(command, 2);
            double value = (answer.Length > 0 ? answer[0] * 256 : 0) + (answer.Length > 1 ? answer[1] : 0) - 10000;
            value /= 100;
            return value > 99 || value < -99 ? 0 : value;
        }

        /// <summary>
        /// Stores a calibration on the gun as the aim pipeline does: 106 for X, 107 for Y, each
        /// with its answer byte dropped, under the port lock so the pipeline never reads it.
        /// </summary>
        public void StoreCalibration(double x, double y)
        {
            lock (ComPort)
            {
                StoreCalibration(106, x);
                StoreCalibration(107, y);
            }
        }

        void StoreCalibration(int command, double value)
        {
            int stored = (int)Math.Round(value * 100) + 10000;
            SendCommand(command, stored / 256, stored % 256, 0, 0);
            Thread.Sleep(100);
            if (ComPort.IsOpen && ComPort.BytesToRead > 0) ComPort.ReadByte();
        }

        void StartWorker()
        {
            if (!LightgunSleeping) StartCamera();
            worker = new Thread(Work) { IsBackground = true, Name = "Lightgun " + stringComPort };
            worker.Start();
        }

        /// <summary>
        /// The gun's worker: while the gun sleeps it reads the port and wakes the gun on a button
        /// press; while it runs, the pipeline reads the port and the worker only asks the form each
        /// second whether the sleep period has passed. It ends when the gun is killed or its port
        /// has gone.
        /// </summary>
        void Work()
        {
            DateTime nextCheck = DateTime.Now;
            try
            {
                while (!boolLightgunKilled)
                {
                    if (LightgunSleeping)
                    {
                        if (ButtonPushed()) SetSleeping(false);
                    }
                    else if (DateTime.Now > nextCheck)
                    {
                        nextCheck = DateTime.Now.AddSeconds(1);
                        form.BeginInvoke(new Action(CheckSleepPeriod));
                    }
                    Thread.Sleep(20);
                }
            }
            catch (Exception)
            {
                // The port was closed or has gone, or the form has closed.
            }
        }

        /// <summary>
        /// True when the gun sends its status byte 254 with its button bytes, read as MoveMouse
        /// reads them: three after firmware 1.5; before, eleven of which the first ten tell a press.
        /// </summary>
        bool ButtonPushed()
        {
            if (ComPort.BytesToRead == 0 || ComPort.ReadByte() != 254) return false;
            try
            {
                if (intMainVersion > 1 || intMainVersionSub > 5)
                {
                    ComPort.ReadByte();
                    ComPort.ReadByte();
                    ComPort.ReadByte();
                    return true;
                }
                int total = 0;
                for (int i = 0; i < 10; i++) total += ComPort.ReadByte();
                ComPort.ReadByte();
                return total > 0;
            }
            catch (TimeoutException)
            {
                return false;
            }
        }

        /// <summary>
        /// On the form's thread: with sleep enabled, a running gun goes to sleep after
        /// txtSleepPeriod minutes without a button (MoveMouse records the last one).
        /// </summary>
        void CheckSleepPeriod()
        {
            DateTime lastButton = form.LastButtonPushed > wokeAt ? form.LastButtonPushed : wokeAt;
            double minutes;
            if (form.chkSleepEnabled.Checked && double.TryParse(form.txtSleepPeriod.Text, out minutes)
                && DateTime.Now - lastButton > TimeSpan.FromMinutes(minutes))
            {
                SetSleeping(true);
            }
        }

        void SetSleeping(bool sleeping)
        {
            lock (stateLock)
            {
                if (boolLightgunKilled || sleeping == LightgunSleeping) return;
                if (sleeping)
                {
                    StopCamera();
                    LightgunSleeping = true;
                }
                else
                {
                    wokeAt = DateTime.Now;
                    LightgunSleeping = false;
                    StartCamera();
                }
            }
        }

        /// <summary>
        /// Stops the gun's camera and worker and closes its port: when it is unplugged, its slot is
        /// set to None, or Stop is pressed. LightgunSleeping keeps its last value (RefreshLightguns
        /// reads it for the slot's next gun). Safe to call again and after the port has gone.
        /// </summary>
        public void KillLightgun()
        {
            lock (stateLock)
            {
                if (!boolLightgunKilled && !LightgunSleeping) StopCamera();
                boolLightgunKilled = true;
            }
            lock (ComPort)
            {
                ComPort.Close();
            }
            if (worker != null) worker.Join(1000);
        }

        /// <summary>
        /// The form is closing: the gun stops as when it is killed.
        /// </summary>
        public void Disconnect()
        {
            KillLightgun();
        }
    }
}
