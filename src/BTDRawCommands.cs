using System;
using System.Globalization;

namespace VelvoBex
{
    /// <summary>
    /// Builds binary command frames for the beam sensor and sends them as text through the server
    /// link. Every buffer keeps four leading bytes that are never sent, so payload starts at index
    /// 4.
    /// </summary>
    class BTDRawCommands
    {
        private readonly LWServer lWServer;


        public BTDRawCommands(LWServer LWServer)
        {
            lWServer = LWServer;
        }

        public enum SourceNetIDs
        {
            /// <summary>
            /// Beam sensor.
            /// </summary>
            BS = 0x00,
            /// <summary>
            /// User inteface and control software (i.e. modified FCS).
            /// </summary>
            PRIDELIO = 0x01,
            /// <summary>
            /// Beacon controller (for site aids).
            /// </summary>
            BCB = 0x02,
            /// <summary>
            /// Wireless access server.
            /// </summary>
            WAS = 0x03
        }

        public enum DestinationNetIDs
        {
            /// <summary>
            /// Beam sensor.
            /// </summary>
            BS = 0x00,
            /// <summary>
            /// User inteface and control software (i.e. modified FCS).
            /// </summary>
            PRIDELIO = 0x01,
            /// <summary>
            /// Beacon controller (for site aids).
            /// </summary>
            BCB = 0x02,
            /// <summary>
            /// Both PRIDELIO and BCB
            /// </summary>
            PRIDELIOAndBCB = 0x03,
            /// <summary>
            /// Network
            /// </summary>
            WAS = 0x04,
            /// <summary>
            /// Network
            /// </summary>
            Broadcast = 0x07
        }

        public enum BSCommandIDs
        {
            RequestConfiguration = 0x04,
            UpdateConfigurationParameters = 0x05,
            StopSampling = 0x06,
            StartSampling = 0x07,
            RequestSensorDateAndTime = 0x0A,
            SetSensorDateAndTime = 0x0B,
            Reset = 0x0D,
            SetEEPromDefaults = 0x11,
            CancelWarningOrAlert = 0x18,
            DirectionFinder = 0x26,
            ChangeSiteCorrectionFactorSetting = 0x2C,
            TestRelays = 0x30
        }

        /// <summary>
        /// Sends the frame as "CMD-ASCII,dest,command,seq,base64". Bytes 0-3 of cmd are skipped, so
        /// cmd must hold at least four bytes; a four-byte cmd sends an empty payload.
        /// </summary>
        private void SendCommand(BTDRawCommands.DestinationNetIDs DestinationNetID,BTDRawCommands.BSCommandIDs BSCommandID, Byte[] cmd)
        {

            // Always zero here; no sequence tracking is done.
            int sequencenum = 0x00;        // integer 1-255 deincriment with each command sent used to track commands if you wish.

            string idText = "CMD-ASCII";
            idText += "," + ((int)DestinationNetID).ToString(CultureInfo.InvariantCulture); //Destination
            idText += "," + ((int)BSCommandID).ToString(CultureInfo.InvariantCulture);      // Command ID
            idText += "," + sequencenum.ToString(CultureInfo.InvariantCulture);             // Sequence number
            // Only bytes from index 4 onward are encoded; the first four are placeholders.
            idText += "," + Convert.ToBase64String(cmd, 4, cmd.Length - 4);             // the actual command

            // When the link is not connected the command is silently dropped, with no retry or
            // error.
            if (lWServer.Connected)  // if we don't have an IP yet then command landed before message so do nothing
                lWServer.SendMiscCommand(idText);
        }

        public void GetBTDTime()
        {

           

            // Frame length 11 minus 5 bytes of sync and CRC gives 6; after the four skipped bytes
            // that leaves two option bytes.
            byte[] cmd = new byte[(11) - 5];

            // No Options bytes set them zero
            cmd[4] = 0x00;
            cmd[5] = 0x00;          

            SendCommand(BTDRawCommands.DestinationNetIDs.BS, BTDRawCommands.BSCommandIDs.RequestSensorDateAndTime, cmd);
        }


        public void StopBTDSampling()
        {

 
            byte[] cmd = new byte[(11) - 5];

            // No Options bytes set them zero
            cmd[4] = 0x00;
            cmd[5] = 0x00;


            SendCommand(BTDRawCommands.DestinationNetIDs.BS, BTDRawCommands.BSCommandIDs.StopSampling, cmd);
        }

        public void StartBTDSampling()
        {

 

            // 13 - 5 = 8 bytes, so four payload bytes: one option byte and three unused bytes.
            byte[] cmd = new byte[(13) - 5];

            cmd[4] = 0x01; //set option on and 3 bytes of NA
            cmd[5] = 0x00;
            cmd[6] = 0x00;
            cmd[7] = 0x00;

            SendCommand(BTDRawCommands.DestinationNetIDs.BS, BTDRawCommands.BSCommandIDs.StartSampling, cmd);
        }

        public void ResetBTD()
        {


            // Only the four skipped bytes, so Reset goes out with an empty payload.
            byte[] cmd = new byte[4];

            SendCommand(BTDRawCommands.DestinationNetIDs.BS, BTDRawCommands.BSCommandIDs.Reset, cmd);
        }

        public void SetBTDTime()
        {

   

            byte[] cmd = new byte[19 - 5];

            // Uses local time, not UTC, so the sensor clock follows this machine's time zone.
            DateTime now = DateTime.Now;

            cmd[4] = (byte)now.Second;
            cmd[5] = (byte)now.Minute;
            cmd[6] = (byte)now.Hour;
            cmd[7] = (byte)now.Day;
            cmd[8] = (byte)now.Month;
            // Two-digit year offset from 2000; for example 2024 is sent as 24.
            cmd[9] = (byte)(now.Year - 2000);

            // Milliseconds (0-999) go into the lower two bytes, low byte first. For example 999 is
            // sent as 0xE7, 0x03.
            int ms = now.Millisecond;

            cmd[10] = (byte)(ms & 0xFF); //lower uS lowbyte
            cmd[11] = (byte)((ms >> 8) & 0xFF); //lower uS high byte
            cmd[12] = 0x00;   //higher uS lowbyte
            cmd[13] = 0x00;  //higher uS high byte

            SendCommand(BTDRawCommands.DestinationNetIDs.BS, BTDRawCommands.BSCommandIDs.SetSensorDateAndTime, cmd);
        }

		/// <summary>
		/// Sends the site correction factor as a four-byte float followed by four zero request
		/// bytes.
		/// </summary>
		public void SetSCF(float value)
        {
            
            int cmdLen = 17;
            byte[] cmd = new byte[cmdLen - 5]; //Length of command minus sync and CRC bytes

            // Byte order follows BitConverter, which on Windows x86/x64 is little-endian.
            byte[] buffer = BitConverter.GetBytes(value);

            cmd[4] = buffer[0];
            cmd[5] = buffer[1];
            cmd[6] = buffer[2];
            cmd[7] = buffer[3];
            cmd[8] = 0x00;      // Request byets we don't want as configure mode
            cmd[9] = 0x00;        
            cmd[10] = 0x00;       
            cmd[11] = 0x00;       

            SendCommand(BTDRawCommands.DestinationNetIDs.BS, BTDRawCommands.BSCommandIDs.ChangeSiteCorrectionFactorSetting, cmd);
        }

        public void ResetToFactoryDefaults()
        {

 
            byte[] cmd = new byte[6];

            // No Options bytes set them zero
            cmd[4] = 0x00;
            cmd[5] = 0x00;

            SendCommand(BTDRawCommands.DestinationNetIDs.BS, BTDRawCommands.BSCommandIDs.SetEEPromDefaults, cmd);
        }

        /// <summary>
        /// Waits 500 ms on a new thread, then requests the configuration, so the caller is not
        /// blocked.
        /// </summary>
        public void DelayedSendConfig()
        {
            System.Threading.Thread workerThread = new System.Threading.Thread(DelayThenSendConfig); //create Thread
            workerThread.Start(); //USE our Thread
        }

        private void DelayThenSendConfig()
        {
            // Runs off the UI thread, so lWServer must tolerate calls from a background thread.
            System.Threading.Thread.Sleep(500);
            byte[] cmd = new byte[(11) - 5];

            // No Options bytes set them zero
            cmd[4] = 0x00;
            cmd[5] = 0x00;

            SendCommand(BTDRawCommands.DestinationNetIDs.BS, BTDRawCommands.BSCommandIDs.RequestConfiguration, cmd);
        }

        /// <summary>
        /// Sets the sensor clock to a fixed default: midnight on day 1, month 1, year offset 0,
        /// zero sub-second bytes.
        /// </summary>
        public void ResetFactoryTime()
        {

 

            byte[] cmd = new byte[(19) - 5];

            cmd[4] = 0x00;
            cmd[5] = 0x00;
            cmd[6] = 0x00;
            cmd[7] = 0x01;
            cmd[8] = 0x01;
            cmd[9] = 0x00;
            cmd[10] = 0x00;
            cmd[11] = 0x00;
            cmd[12] = 0x00;
            cmd[13] = 0x00;

            SendCommand(BTDRawCommands.DestinationNetIDs.BS, BTDRawCommands.BSCommandIDs.SetSensorDateAndTime, cmd);
        }

        public void SendDFOffsetGet()
        {
            int cmdLen = 19;

            // 19 - 5 = 14 bytes: the ten ASCII characters of "DF-OFFSET?" at indexes 4-13.
            byte[] cmd = new byte[cmdLen - 5];

            cmd[4] = Convert.ToByte( 'D');
            cmd[5] = Convert.ToByte('F');
            cmd[6] = Convert.ToByte('-');
            cmd[7] = Convert.ToByte('O');
            cmd[8] = Convert.ToByte('F');
            cmd[9] = Convert.ToByte('F');
            cmd[10] = Convert.ToByte('S');
            cmd[11] = Convert.ToByte('E');
            cmd[12] = Convert.ToByte('T');
            cmd[13] = Convert.ToByte('?');

            SendCommand(BTDRawCommands.DestinationNetIDs.BS, BTDRawCommands.BSCommandIDs.DirectionFinder, cmd);
        }

        public void SendDFOffsetSet(int offsetValue)
        {
            string offsetText = offsetValue.ToString(CultureInfo.InvariantCulture);
            byte[] offset = System.Text.Encoding.ASCII.GetBytes(offsetText);

            // 8 + 5 = 13 bytes cover the four skipped bytes and "DF-OFFSET" at 4-12; the offset
            // digits fill the rest. For example -25 appends "-25", giving a 16-byte buffer.
            byte[] cmd = new byte[8 + 5 + offset.Length]; //command plus empty option bytes plus offset numerical digit count

            cmd[4] = Convert.ToByte('D');
            cmd[5] = Convert.ToByte('F');
            cmd[6] = Convert.ToByte('-');
            cmd[7] = Convert.ToByte('O');
            cmd[8] = Convert.ToByte('F');
            cmd[9] = Convert.ToByte('F');
            cmd[10] = Convert.ToByte('S');
            cmd[11] = Convert.ToByte('E');
            cmd[12] = Convert.ToByte('T');

            // Copy all the Offset's digits to the string to send
            for (int j = 13; j < cmd.Length; j++)
            { 
                // Loop bounds match offset.Length exactly because the buffer was sized from it.
                cmd[j] = offset[j - 13];
            }

            SendCommand(BTDRawCommands.DestinationNetIDs.BS, BTDRawCommands.BSCommandIDs.DirectionFinder, cmd);
        }



        public void SendAlertWarningTest(bool AlertOn, bool WarnOn)
        {


            int cmdLen = 11;

            byte[] cmd = new byte[cmdLen - 5];

            // Byte 4 controls the warning relay, 1 meaning on.
            if (WarnOn)
                cmd[4] = 0x01;
            else
                cmd[4] = 0x00;
            // Byte 5 controls the alert relay, 1 meaning on.
            if (AlertOn)
                cmd[5] = 0x01;
            else
                cmd[5] = 0x00;


            SendCommand(BTDRawCommands.DestinationNetIDs.BS, BTDRawCommands.BSCommandIDs.TestRelays, cmd);
        }

        public void UpdateConfig(int VicinityRange, int WarningRange, int AlertRange, int VicinityWarningFlashes, int DistantWarningFlashes, int delayPeriod, bool RelayMode1, int mode1WarningOn, int mode1WarningOff, int mode1WarningPers, int mode1AlertOn, int mode1AlertOff, int mode1AlertPers, int mode2WarningPers, int mode2AlertPers, int cancelOp, int relayStart, int relayStop, int selfOn, int selfOff)
        {


            // 50 bytes: four skipped and 46 payload bytes. Each 16-bit value is written low byte
            // first, and anything above 0xFFFF is truncated.
            byte[] cmd = new byte[21 + 29]; 

            cmd[4] = (byte)(VicinityRange & 0xFF);
            cmd[5] = (byte)((VicinityRange >> 8) & 0xFF);
            cmd[6] = (byte)(WarningRange & 0xFF);
            cmd[7] = (byte)((WarningRange >> 8) & 0xFF);
            cmd[8] = (byte)(AlertRange & 0xFF);
            cmd[9] = (byte)((AlertRange >> 8) & 0xFF);


            // Five fixed bytes, all 5, that no parameter can change.
            cmd[10] = 5; // 2 minutes point number of time from Off to On. In other words when needed to transition to alarm from off this is number of time units it takes to do that.     in green back into red
            cmd[11] = 5; //3 minutes point number of times
            cmd[12] = 5;
            cmd[13] = 5; //5 minutes point number of times
            cmd[14] = 5;

            // Cast truncates values to 0-255.
            cmd[15] = (byte)VicinityWarningFlashes; //number of on off flashes to go red to green  # pairs in each flash
            cmd[16] = (byte)DistantWarningFlashes; // number of on off flashes to go green to red # pairs in reach flash.
            cmd[17] = (byte)(delayPeriod & 0xFF); //number of seconds to wait for another trigger before going back to Off from the time WARN is triggered.
            cmd[18] = (byte)((delayPeriod >> 8) & 0xFF);

            // Byte 19 holds the relay mode: 1 for mode 1, 2 otherwise.
            if (RelayMode1)
                cmd[19] = 0x01;
            else
                cmd[19] = 0x02;

                // Mode 1 timings are written whichever mode is selected.
                cmd[20] = (byte)(mode1WarningOn & 0xFF); //Mode1.  //red Alarm       time from On to On Warning Triggered. sample count. 48 sample units is 1 second probably 
                cmd[21] = (byte)((mode1WarningOn >> 8) & 0xFF);
                cmd[22] = (byte)(mode1WarningOff & 0xFF); //Mode1.//        time from Off to Off Warning Triggered. sample count. 
                cmd[23] = (byte)((mode1WarningOff >> 8) & 0xFF);
                cmd[24] = (byte)(mode1WarningPers & 0xFF); //Mode1.//       period of maintain Off if too close to On.
                cmd[25] = (byte)((mode1WarningPers >> 8) & 0xFF);

                //green
                cmd[26] = (byte)(mode1AlertOn & 0xFF);//Mode1//        time from On to On Alert Triggered. sample count. 
                cmd[27] = (byte)((mode1AlertOn >> 8) & 0xFF);
                cmd[28] = (byte)(mode1AlertOff & 0xFF); //Mode1.//       time from Off to Off Alert Triggered. sample count. ~48 units/second only works in firmware 49O 
                cmd[29] = (byte)((mode1AlertOff >> 8) & 0xFF);
                cmd[30] = (byte)(mode1AlertPers & 0xFF); //Mode1//        period of maintain Off if too close to On.
                cmd[31] = (byte)((mode1AlertPers >> 8) & 0xFF);
              



            // Both branches write identical bytes, so the mode does not affect bytes 32-35.
            if (RelayMode1)
            {
                cmd[32] = (byte)(mode2WarningPers & 0xFF); //Mode 2          //period of maintain On if too close to Off after Warn Triggered.
                cmd[33] = (byte)((mode2WarningPers >> 8) & 0xFF);
                cmd[34] = (byte)(mode2AlertPers & 0xFF); //Mode 2         //period of maintain Off if too close to On after Alert Triggered
                cmd[35] = (byte)((mode2AlertPers >> 8) & 0xFF);
            }
            else
            {
                cmd[32] = (byte)(mode2WarningPers & 0xFF); //Mode 2          //period of maintain On if too close to Off after Warn Triggered.
                cmd[33] = (byte)((mode2WarningPers >> 8) & 0xFF);
                cmd[34] = (byte)(mode2AlertPers & 0xFF); //Mode 2         //period of maintain Off if too close to On after Alert Triggered
                cmd[35] = (byte)((mode2AlertPers >> 8) & 0xFF);
            }
            cmd[36] = (byte)(cancelOp & 0xFF); //cancel operation              Time that the Cancel will Work for. Unknown format but maybe flashes like point 15.
            cmd[37] = (byte)((cancelOp >> 8) & 0xFF);


            cmd[38] = (byte)(relayStart & 0xFF); //      //relay control at start up
            cmd[39] = (byte)((relayStart >> 8) & 0xFF);
            cmd[40] = (byte)(relayStop & 0xFF); //       //relay control at shut down
            cmd[41] = (byte)((relayStop >> 8) & 0xFF);

            cmd[42] = (byte)(selfOn & 0xFF); // Self flags On, self flags Off
            cmd[43] = (byte)((selfOn >> 8) & 0xFF);

            cmd[44] = (byte)(selfOff & 0xFF); //self off
            cmd[45] = (byte)((selfOff >> 8) & 0xFF);

            cmd[46] = 0x00; //stuff not used
            cmd[47] = 0x00;
            cmd[48] = 0x00;
            cmd[49] = 0x00;

            SendCommand(BTDRawCommands.DestinationNetIDs.BS, BTDRawCommands.BSCommandIDs.UpdateConfigurationParameters, cmd);
        }

        public void ClearBTDWarningAndAlert(bool ClearAlert, bool ClearWarning)
        {
            byte[] cmd = new byte[(13) - 5];

            // No Options bytes set them zero
            cmd[4] = 0x00; 
            cmd[5] = 0x00; 
            cmd[6] = 0x00; //not used
            cmd[7] = 0x00; //not used
            // The flags overwrite the zero defaults, so each clear is independent; with both
            // false, zeros are sent.
            if (ClearWarning)
                cmd[4] = 0x01;
            if (ClearAlert)
                cmd[5] = 0x01;

            SendCommand(BTDRawCommands.DestinationNetIDs.BS, BTDRawCommands.BSCommandIDs.CancelWarningOrAlert, cmd);
        }

    }
}
