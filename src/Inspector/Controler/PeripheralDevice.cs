/*
 * Drives a device through a serial port using a line-based text protocol. Each command method
 * clears the shared reply buffer, writes one line ending in CR LF, then blocks up to
 * SERIAL_TIMEOUT milliseconds on m_WaitDone. The DataReceived handler runs on the port's event
 * thread. It appends incoming text to m_ReadString and signals once the buffer holds an OK or
 * ERROR terminator, leaving the outcome in m_IsOk. Write commands throw on ERROR or timeout. Read
 * commands also split the reply on '=' (and ',' where several values return) and parse the fields
 * as hex. Open must come before any command.
 */
namespace Inspector.Controler {
    using Module;
    using System;
using System.Globalization;
using System.IO.Ports;
using System.Text;
using System.Threading;
using System.Windows.Forms;

    public class PeripheralDevice {
        /// <summary>
        /// Milliseconds a command waits for a terminator before it throws its Timeout exception.
        /// The limit covers the whole reply, not each received chunk.
        /// </summary>
        const int SERIAL_TIMEOUT = 3000;

        /// <summary>
        /// Static, so all instances share one handle. Each constructor call replaces it with a new
        /// handle that every instance then waits on and signals.
        /// </summary>
        static EventWaitHandle m_WaitDone;
        /// <summary>
        /// Created unconfigured in the constructor. Open sets only the port name and the baud rate,
        /// so every other setting keeps its SerialPort default.
        /// </summary>
        SerialPort m_SerialPort;
        /// <summary>
        /// Accumulates every chunk received since the last command cleared it. A reply can arrive
        /// over several DataReceived events, so terminators are searched in the whole text, not in
        /// the latest chunk.
        /// </summary>
        StringBuilder m_ReadString;
        /// <summary>
        /// Outcome of the last terminator check. The handler writes it before signalling, and the
        /// command reads it after its wait returns.
        /// </summary>
        bool m_IsOk;
        /// <summary>
        /// When true, the handler logs the whole accumulated buffer on each received chunk, so one
        /// reply can appear in the log several times as it grows.
        /// </summary>
        public bool isZENDATOMode = false;
        /// <summary>
        /// Only the handler's exception path fills this. Commands clear it before writing, and
        /// write commands throw it in preference to their generic failure text.
        /// </summary>
        string m_LastError = string.Empty;

        public PeripheralDevice() {
            m_SerialPort = new SerialPort();
            m_ReadString = new StringBuilder();
            // AutoReset lets one Set release exactly one WaitOne. A Set that arrives with nobody
            // waiting stays signalled until the next command resets it before writing.
            m_WaitDone = new EventWaitHandle(false, EventResetMode.AutoReset);
        }

        public bool IsOpen() {
            try {
                return m_SerialPort.IsOpen;
            }
            catch(Exception ) {
                throw;
            }
        }

        /// <summary>
        /// Returns early when the port is already open, so a different comport argument has no
        /// effect until Close has run.
        /// </summary>
        public void Open(string comport) {
            if(m_SerialPort.IsOpen)
                return;

            m_SerialPort.PortName = comport;
            m_SerialPort.BaudRate = 115200;
            m_SerialPort.Open();
            // The handler is attached only after Open succeeds; if Open throws, nothing is
            // subscribed. Close removes it, so it is attached once per open session.
            m_SerialPort.DataReceived += m_SerialPort_DataReceived;
        }


        public void Close() {
            if(m_SerialPort.IsOpen) {
                // Unsubscribing before closing stops the handler being attached twice, because the
                // next Open adds it again.
                m_SerialPort.DataReceived -= m_SerialPort_DataReceived;
                m_SerialPort.Close();
            }
        }

        /// <summary>
        /// Holds the message of the last handler exception, or is empty if no handler exception has
        /// occurred since the current command cleared it.
        /// </summary>
        public string GetLastError() {
            return m_LastError;
        }

        /// <summary>
        /// Can run several times for one reply, once for each chunk the port reports. It signals
        /// only when a terminator is present or reading fails.
        /// </summary>
        void m_SerialPort_DataReceived(object sender, SerialDataReceivedEventArgs e) {
            try {
                // The short pause lets more of the reply reach the driver before reading, so fewer
                // events see partial text. A complete reply is still not guaranteed.
                System.Threading.Thread.Sleep(10);

                string data = m_SerialPort.ReadExisting();
                m_ReadString.Append(data);

                // The search runs over the accumulated text, so a terminator split across chunks
                // is still found. For example, '>O' followed by 'K\r\n' matches on the second
                // event.
                string str = m_ReadString.ToString();
                if(isZENDATOMode) {
                    LogLog.Info("COM DataReceived=>" + str);
                }
                int index = str.IndexOf(">OK\r\n");

                int errorIndex = str.IndexOf("<ERROR\r\n");


                // m_IsOk is written before Set, so the command released by the wait reads the
                // outcome this check decided.
                if(index >= 0) {
                    m_IsOk = true;
                    m_WaitDone.Set();
                }

                // This check runs after the OK check, so when both terminators are in the buffer
                // the flag ends false.
                if(errorIndex >= 0) {
                    m_IsOk = false;
                    m_WaitDone.Set();
                }

                // With no terminator yet, the handle is left unsignalled, so the command keeps
                // waiting for more chunks or times out.
                if(index == -1 && errorIndex == -1) {
                    m_IsOk = false;
                }
            }
            catch(Exception ex) {
                // A read failure still signals. The waiting command therefore wakes at once
                // instead of timing out. Write commands throw m_LastError; read commands throw
                // their generic failure text.
                m_IsOk = false;
                m_LastError = ex.Message;
                m_WaitDone.Set();
            }
        }

        /// <summary>
        /// Discards the bytes still held by the driver without touching m_ReadString. An empty
        /// receive buffer is left alone.
        /// </summary>
        void BufferEmpty() {
            int bytesToRead = m_SerialPort.BytesToRead;

            if(bytesToRead > 0) {
                m_SerialPort.ReadExisting();
            }
        }

        /// <summary>
        /// Throws when the port is closed, when an ERROR reply arrives, when the handler fails, or
        /// when SERIAL_TIMEOUT passes without a terminator.
        /// </summary>
        public void SetTrigger(int setNum, int frameTriggerNum) {
            if(!m_SerialPort.IsOpen)
                throw new Exception("Not Opend Device.");

            // The reply buffer and the handle are cleared before writing, so the parse after the
            // wait sees only this command's reply. A late reply to an earlier command can still
            // land in it while this one waits.
            m_ReadString.Remove(0, m_ReadString.Length);
            m_WaitDone.Reset();
            m_LastError = string.Empty;
            // Both numbers go out in uppercase hex with no prefix. For example, setNum 26 and
            // frameTriggerNum 255 give 'WSETTRIG 1A FF', and a negative value such as -1 becomes
            // 'FFFFFFFF'.
            string cmd = string.Format("WSETTRIG {0} {1}\r\n", setNum.ToString("X"), frameTriggerNum.ToString("X"));
            m_SerialPort.Write(cmd);

            // A true result means either a terminator or a handler exception signalled the handle.
            // m_IsOk tells the two outcomes apart.
            if(m_WaitDone.WaitOne(SERIAL_TIMEOUT)) {
                if(!m_IsOk) {
                    // An ERROR reply leaves m_LastError empty, so the generic text is thrown. A
                    // handler exception leaves its own message, which is thrown instead.
                    if(string.IsNullOrEmpty(m_LastError))
                        throw new Exception("Failed to WSETTRIG");
                    else
                        throw new Exception(m_LastError);
                }
            }
            else {
                throw new Exception("WSETTRIG Timeout");
            }
        }

        /// <summary>
        /// param1 is assigned before param2 is parsed. If the second field fails, param1 has
        /// already changed; on earlier failures both refs keep the caller's values.
        /// </summary>
        public void GetTrigger(ref int param1, ref int param2) {

            try {
                if (!m_SerialPort.IsOpen)
                    throw new Exception("Not Opend Device.");

                m_ReadString.Remove(0, m_ReadString.Length);
                m_WaitDone.Reset();
                m_LastError = string.Empty;

                string cmd = string.Format("RSETTRIG\r\n");
                m_SerialPort.Write(cmd);


                if (m_WaitDone.WaitOne(SERIAL_TIMEOUT))
                {
                    if (m_IsOk)
                    {
                        char[] div = { '=', ',', '\r' };
                        // For a buffer such as 'RSETTRIG=1A,2\r\n>OK\r\n', the split gives
                        // 'RSETTRIG', '1A', '2', '\n>OK' and '\n', so param1 becomes 26 and param2
                        // becomes 2. Fewer fields make the index or the hex parse throw.
                        string[] temp = m_ReadString.ToString().Split(div);
                        param1 = int.Parse(temp[1].Trim(), NumberStyles.HexNumber);
                        param2 = int.Parse(temp[2].Trim(), NumberStyles.HexNumber);
                    }

                    else
                        throw new Exception("Failed to RSETTRIG");
                }
                else
                {
                    throw new Exception("RSETTRIG Timeout");
                }
            }
            catch(Exception) {                
                throw;
            }
            
        }

        public void SetTriggerTiming(int t1, int t2, int t3, int t4) {
            if(!m_SerialPort.IsOpen)
                throw new Exception("Not Opend Device.");

            m_ReadString.Remove(0, m_ReadString.Length);
            m_WaitDone.Reset();
            m_LastError = string.Empty;
            // All four values go out in hex. For example, 1000, 0, 16 and 255 become 'WSETTIME 3E8
            // 0 10 FF'.
            string cmd = string.Format("WSETTIME {0} {1} {2} {3}\r\n", t1.ToString("X"), t2.ToString("X"), t3.ToString("X"), t4.ToString("X"));
            m_SerialPort.Write(cmd);

            if(m_WaitDone.WaitOne(SERIAL_TIMEOUT)) {
                if(!m_IsOk) {
                    if(string.IsNullOrEmpty(m_LastError))
                        throw new Exception("Failed to WSETTIME");
                    else
                        throw new Exception(m_LastError);
                }
            }
            else {
                throw new Exception("WSETTIME Timeout");
            }
        }

        /// <summary>
        /// Fields 1 to 4 of the split fill t1 to t4 in order. If a later field fails to parse, the
        /// earlier refs are already overwritten.
        /// </summary>
        public void GetTriggerTiming(ref int t1, ref int t2, ref int t3, ref int t4) {
            if(!m_SerialPort.IsOpen)
                throw new Exception("Not Opend Device.");

            m_ReadString.Remove(0, m_ReadString.Length);
            m_WaitDone.Reset();
            m_LastError = string.Empty;

            string cmd = string.Format("RSETTIME\r\n");
            m_SerialPort.Write(cmd);

            if(m_WaitDone.WaitOne(SERIAL_TIMEOUT)) {
                if(m_IsOk) {
                    char[] div = { '=', ',', '\r' };
                    string[] temp = m_ReadString.ToString().Split(div);
                    t1 = int.Parse(temp[1].Trim(), NumberStyles.HexNumber);
                    t2 = int.Parse(temp[2].Trim(), NumberStyles.HexNumber);
                    t3 = int.Parse(temp[3].Trim(), NumberStyles.HexNumber);
                    t4 = int.Parse(temp[4].Trim(), NumberStyles.HexNumber);
                }
                else
                    throw new Exception("Failed to RSETTIME");
            }
            else {
                throw new Exception("RSETTIME Timeout");
            }
        }

        public void SetLightEnable(int ch1, int ch2) {
            if(!m_SerialPort.IsOpen)
                throw new Exception("Not Opend Device.");

            m_ReadString.Remove(0, m_ReadString.Length);
            m_WaitDone.Reset();
            m_LastError = string.Empty;
            // Unlike the hex writes, the channel values here are formatted in decimal, so 10 goes
            // out as '10', not 'A'.
            string cmd = string.Format("WLIGHTEN {0} {1}\r\n", ch1.ToString(), ch2.ToString());
            m_SerialPort.Write(cmd);

            if(m_WaitDone.WaitOne(SERIAL_TIMEOUT)) {
                if(!m_IsOk) {
                    if(string.IsNullOrEmpty(m_LastError))
                        throw new Exception("Failed to WLIGHTEN");
                    else
                        throw new Exception(m_LastError);
                }
            }
            else {
                throw new Exception("WLIGHTEN Timeout");
            }
        }

        /// <summary>
        /// Four-channel form of the same command. It sends four decimal values and uses the same
        /// wait and error handling.
        /// </summary>
        public void SetLightEnable(int ch1, int ch2, int ch3, int ch4) {
            if (!m_SerialPort.IsOpen)
                throw new Exception("Not Opend Device.");

            m_ReadString.Remove(0, m_ReadString.Length);
            m_WaitDone.Reset();
            m_LastError = string.Empty;

            string cmd = string.Format("WLIGHTEN {0} {1} {2} {3}\r\n", ch1.ToString(), ch2.ToString(), ch3.ToString(), ch4.ToString());

            m_SerialPort.Write(cmd);

            if (m_WaitDone.WaitOne(SERIAL_TIMEOUT))
            {
                if (!m_IsOk)
                {
                    if (string.IsNullOrEmpty(m_LastError))
                        throw new Exception("Failed to WLIGHTEN");
                    else
                        throw new Exception(m_LastError);
                }
            }
            else
            {
                throw new Exception("WLIGHTEN Timeout");
            }
        }


        public void GetLightEnable(ref int ch1, ref int ch2) {
            if(!m_SerialPort.IsOpen)
                throw new Exception("Not Opend Device.");

            m_ReadString.Remove(0, m_ReadString.Length);
            m_WaitDone.Reset();
            m_LastError = string.Empty;

            string cmd = string.Format("RLIGHTEN\r\n");
            m_SerialPort.Write(cmd);

            if(m_WaitDone.WaitOne(SERIAL_TIMEOUT)) {
                if(m_IsOk) {
                    char[] div = { '=', ',', '\r' };
                    string[] temp = m_ReadString.ToString().Split(div);
                    // Reply fields are parsed as hex. SetLightEnable sends decimal, and the two
                    // forms coincide only for values 0 to 9.
                    ch1 = int.Parse(temp[1].Trim(), NumberStyles.HexNumber);
                    ch2 = int.Parse(temp[2].Trim(), NumberStyles.HexNumber);
                }
                else
                    throw new Exception("Failed to RLIGHTEN");
            }
            else {
                throw new Exception("RLIGHTEN Timeout");
            }
        }

        public void SetBrightValue(int ch1, int ch2) {
            if(!m_SerialPort.IsOpen)
                throw new Exception("Not Opend Device.");

            m_ReadString.Remove(0, m_ReadString.Length);
            m_WaitDone.Reset();
            m_LastError = string.Empty;
            // Brightness values go out in hex; for example, 200 becomes 'C8'.
            string cmd = string.Format("WLIGHTLV {0} {1}\r\n", ch1.ToString("X"), ch2.ToString("X"));
            m_SerialPort.Write(cmd);

            if(m_WaitDone.WaitOne(SERIAL_TIMEOUT)) {
                if(!m_IsOk) {
                    if(string.IsNullOrEmpty(m_LastError))
                        throw new Exception("Failed to WLIGHTLV");
                    else
                        throw new Exception(m_LastError);
                }
            }
            else {
                throw new Exception("WLIGHTLV Timeout");
            }
        }

        public void SetBrightValue(int ch1, int ch2, int ch3, int ch4)
        {
            if (!m_SerialPort.IsOpen)
                throw new Exception("Not Opend Device.");

            m_ReadString.Remove(0, m_ReadString.Length);
            m_WaitDone.Reset();
            m_LastError = string.Empty;
            // Four-channel form that sends each value in hex, e.g. 10, 20, 30, 40 as 'WLIGHTLV A
            // 14 1E 28'.
            string cmd = string.Format("WLIGHTLV {0} {1} {2} {3}\r\n", ch1.ToString("X"), ch2.ToString("X"), ch3.ToString("X"), ch4.ToString("X"));
            m_SerialPort.Write(cmd);

            if (m_WaitDone.WaitOne(SERIAL_TIMEOUT))
            {
                if (!m_IsOk)
                {
                    if (string.IsNullOrEmpty(m_LastError))
                        throw new Exception("Failed to WLIGHTLV");
                    else
                        throw new Exception(m_LastError);
                }
            }
            else
            {
                throw new Exception("WLIGHTLV Timeout");
            }
        }

        /// <summary>
        /// Uses the same two-field parse as GetTrigger: field 1 goes to ch1 and field 2 to ch2,
        /// both read as hex.
        /// </summary>
        public void GetBrightValue(ref int ch1, ref int ch2) {
            if(!m_SerialPort.IsOpen)
                throw new Exception("Not Opend Device.");

            m_ReadString.Remove(0, m_ReadString.Length);
            m_WaitDone.Reset();
            m_LastError = string.Empty;

            string cmd = string.Format("RLIGHTLV\r\n");
            m_SerialPort.Write(cmd);

            if(m_WaitDone.WaitOne(SERIAL_TIMEOUT)) {
                if(m_IsOk) {
                    char[] div = { '=', ',', '\r' };
                    string[] temp = m_ReadString.ToString().Split(div);
                    ch1 = int.Parse(temp[1].Trim(), NumberStyles.HexNumber);
                    ch2 = int.Parse(temp[2].Trim(), NumberStyles.HexNumber);
                }
                else
                    throw new Exception("Failed to RSETTRIG");
            }
            else {
                throw new Exception("RSETTRIG Timeout");
            }
        }

        public int GetCurrent() {
            if (!m_SerialPort.IsOpen)
                throw new Exception("Not Opend Device.");
            m_ReadString.Remove(0, m_ReadString.Length);
            m_WaitDone.Reset();
            m_LastError = string.Empty;
            string cmd = string.Format("RCURRENT\r\n");
            m_SerialPort.Write(cmd);



            if (m_WaitDone.WaitOne(SERIAL_TIMEOUT))
            {
                // The separators exclude ',', so a reply carrying two comma-separated values
                // leaves the comma inside field 1, and int.Parse throws a FormatException.
                char[] div = { '=', '\r' };
                if (m_IsOk)
                {
                    return int.Parse(m_ReadString.ToString().Split(div)[1].Trim(), NumberStyles.HexNumber);
                }
                    

                else
                    throw new Exception("Failed to RCURRENT");
            }
            else {
                throw new Exception("RCURRENT Timeout");
            }
        }

        /// <summary>
        /// Sends the same RCURRENT command as the parameterless overload but also splits on ','. It
        /// reads two hex fields, e.g. '=64,C8' gives 100 and 200.
        /// </summary>
        public void GetCurrent(ref int ch1, ref int ch2) {
            if(!m_SerialPort.IsOpen)
                throw new Exception("Not Opend Device.");

            m_ReadString.Remove(0, m_ReadString.Length);
            m_WaitDone.Reset();
            m_LastError = string.Empty;

            string cmd = string.Format("RCURRENT\r\n");
            m_SerialPort.Write(cmd);

            if(m_WaitDone.WaitOne(SERIAL_TIMEOUT)) {
                if(m_IsOk) {
                    char[] div = { '=', ',', '\r' };
                    string[] temp = m_ReadString.ToString().Split(div);
                    ch1 = int.Parse(temp[1].Trim(), NumberStyles.HexNumber);
                    ch2 = int.Parse(temp[2].Trim(), NumberStyles.HexNumber);
                }
                else
                    throw new Exception("Failed to RCURRENT");
            }
            else {
                throw new Exception("RCURRENT Timeout");
            }
        }

        public int GetVoltage() {
            if (!m_SerialPort.IsOpen)
                throw new Exception("Not Opend Device.");
            m_ReadString.Remove(0, m_ReadString.Length);
            m_WaitDone.Reset();
            m_LastError = string.Empty;
            string cmd = string.Format("RVOLTAGE\r\n");
            m_SerialPort.Write(cmd);

            if (m_WaitDone.WaitOne(SERIAL_TIMEOUT))
            {
                // Returns the single hex field after '='. For example, a buffer such as
                // 'RVOLTAGE=1F4\r\n>OK\r\n' yields 500.
                char[] div = { '=', '\r' };
                if (m_IsOk)
                {
                    return int.Parse(m_ReadString.ToString().Split(div)[1].Trim(), NumberStyles.HexNumber);
                }
                    

                else
                    throw new Exception("Failed to RVOLTAGE");
            }
            else {
                throw new Exception("RVOLTAGE Timeout");
            }
        }

        public int GetWATTS() {
            if (!m_SerialPort.IsOpen)
                throw new Exception("Not Opend Device.");

            m_ReadString.Remove(0, m_ReadString.Length);
            m_WaitDone.Reset();
            m_LastError = string.Empty;

            string cmd = string.Format("RWATTS\r\n");
            m_SerialPort.Write(cmd);

            if(m_WaitDone.WaitOne(SERIAL_TIMEOUT)) {
                if(m_IsOk) {
                    // Same single-field hex parse as GetVoltage. A bare '>OK\r\n' reply makes
                    // field 1 an empty string, and int.Parse then throws.
                    char[] div = { '=', '\r' };
                    return int.Parse(m_ReadString.ToString().Split(div)[1].Trim(), NumberStyles.HexNumber);
                }
                    

                else
                    throw new Exception("Failed to RWATTS");
            }
            else {
                throw new Exception("RWATTS Timeout");
            }
        }

        public string GetUDID() {
            if(!m_SerialPort.IsOpen)
                throw new Exception("Not Opend Device.");

            m_ReadString.Remove(0, m_ReadString.Length);
            m_WaitDone.Reset();
            m_LastError = string.Empty;

            string cmd = string.Format("RUDID\r\n");

            m_SerialPort.Write(cmd);

            if(m_WaitDone.WaitOne(SERIAL_TIMEOUT)) {
                if(m_IsOk) {
                    // Returns the text between '=' and the next CR, trimmed and not parsed. If the
                    // reply has no '=', field 1 is whatever follows the first CR; for a bare
                    // '>OK\r\n' that is an empty string.
                    char[] div = { '=', '\r' };
                    return m_ReadString.ToString().Split(div)[1].Trim();
                }
                    

                else
                    throw new Exception("Failed to RUDID");
            }
            else {
                throw new Exception("RUDID Timeout");
            }
        }

        public void SetCamPower(int enable) {
            if(!m_SerialPort.IsOpen)
                throw new Exception("Not Opend Device.");

            m_ReadString.Remove(0, m_ReadString.Length);
            m_WaitDone.Reset();
            m_LastError = string.Empty;
            // The flag is sent in decimal, as the plain ToString of enable.
            string cmd = string.Format("WPWREN {0}\r\n", enable.ToString());
            m_SerialPort.Write(cmd);

            if(m_WaitDone.WaitOne(SERIAL_TIMEOUT)) {
                if(!m_IsOk) {
                    if(string.IsNullOrEmpty(m_LastError))
                        throw new Exception("Failed to WPWREN");
                    else
                        throw new Exception(m_LastError);
                }
            }
            else {
                throw new Exception("WPWREN Timeout");
            }
        }

        public void SetCamPower(int enable1, int enable2)
        {
            if (!m_SerialPort.IsOpen)
                throw new Exception("Not Opend Device.");

            m_ReadString.Remove(0, m_ReadString.Length);
            m_WaitDone.Reset();
            m_LastError = string.Empty;
            // Two-flag form; both values are formatted in decimal and separated by one space.
            string cmd = string.Format("WPWREN {0} {1}\r\n", enable1.ToString(), enable2.ToString());
            m_SerialPort.Write(cmd);

            if (m_WaitDone.WaitOne(SERIAL_TIMEOUT))
            {
                if (!m_IsOk)
                {
                    if (string.IsNullOrEmpty(m_LastError))
                        throw new Exception("Failed to WPWREN");
                    else
                        throw new Exception(m_LastError);
                }
            }
            else
            {
                throw new Exception("WPWREN Timeout");
            }
        }

        public int GetCamPower() {
            if (!m_SerialPort.IsOpen)
                throw new Exception("Not Opend Device.");

            m_ReadString.Remove(0, m_ReadString.Length);
            m_WaitDone.Reset();
            m_LastError = string.Empty;

            string cmd = string.Format("RPWREN\r\n");
            
            m_SerialPort.Write(cmd);

            if(m_WaitDone.WaitOne(SERIAL_TIMEOUT)) {
                if(m_IsOk) {
                    char[] div = { '=', '\r' };
                    // The single reply field is parsed as hex. For the values 0 and 1 that
                    // SetCamPower would send in decimal, the two forms agree.
                    return int.Parse(m_ReadString.ToString().Split(div)[1].Trim(), NumberStyles.HexNumber);
                }
                else
                    throw new Exception("Failed to RSETTRIG");
            }
            else {
                throw new Exception("RSETTRIG Timeout");
            }
        }

        public void SetLED(int enable) {
            if (!m_SerialPort.IsOpen)
                throw new Exception("Not Opend Device.");

            m_ReadString.Remove(0, m_ReadString.Length);
            m_WaitDone.Reset();
            m_LastError = string.Empty;
            // The value is sent in decimal, while GetLED reads its reply back as hex.
            string cmd = string.Format("WOUT {0}\r\n", enable.ToString());
            m_SerialPort.Write(cmd);

            if (m_WaitDone.WaitOne(SERIAL_TIMEOUT)) {
                if(!m_IsOk) {
                    if(string.IsNullOrEmpty(m_LastError))
                        throw new Exception("Failed to WOUT");
                    else
                        throw new Exception(m_LastError);
                }
            }
            else {
                throw new Exception("WOUT Timeout");
            }
        }

        public int GetLED() {
            if (!m_SerialPort.IsOpen)
                throw new Exception("Not Opend Device.");

            m_ReadString.Remove(0, m_ReadString.Length);
            m_WaitDone.Reset();
            m_LastError = string.Empty;

            string cmd = string.Format("ROUT\r\n");
            m_SerialPort.Write(cmd);

            if(m_WaitDone.WaitOne(SERIAL_TIMEOUT)) {
                if(m_IsOk) {
                    char[] div = { '=', '\r' };
                    // Returns the single hex field after '='. A multi-value reply with ',' leaves
                    // the comma in field 1, and the parse then throws.
                    return int.Parse(m_ReadString.ToString().Split(div)[1].Trim(), NumberStyles.HexNumber);
                }
                    

                else
                    throw new Exception("Failed to ROUT");
            }
            else {
                throw new Exception("ROUT Timeout");
            }
        }

        public void SetCmd(string Cmd)
        {
            try
            {

                if (!m_SerialPort.IsOpen)
                    throw new Exception("Not Opend Device.");

                m_ReadString.Remove(0, m_ReadString.Length);
                m_WaitDone.Reset();
                m_LastError = string.Empty;
                // Sends Cmd unchanged followed by CR LF. Cmd also appears in the Failed and
                // Timeout exception messages.
                string cmd = string.Format("{0}\r\n", Cmd);
                m_SerialPort.Write(cmd);

                if (m_WaitDone.WaitOne(SERIAL_TIMEOUT))
                {
                    if (!m_IsOk)
                    {
                        if (string.IsNullOrEmpty(m_LastError))
                            throw new Exception(string.Format("Failed to {0}", Cmd));
                        else
                            throw new Exception(m_LastError);
                    }
                }
                else
                {
                    throw new Exception(string.Format("{0} Timeout", Cmd));
                }
            }
            catch (Exception )
            {
                throw;
            }
        }

        public void SetCmd(string Cmd, int param1) {
            try {

                if(!m_SerialPort.IsOpen)
                    throw new Exception("Not Opend Device.");

                m_ReadString.Remove(0, m_ReadString.Length);
                m_WaitDone.Reset();
                m_LastError = string.Empty;
                // The argument is formatted in uppercase hex, so SetCmd("X", 255) writes 'X FF'.
                string cmd = string.Format("{0} {1}\r\n", Cmd, param1.ToString("X"));
                m_SerialPort.Write(cmd);

                if(m_WaitDone.WaitOne(SERIAL_TIMEOUT)) {
                    if(!m_IsOk) {
                        if(string.IsNullOrEmpty(m_LastError))
                            throw new Exception(string.Format("Failed to {0}", Cmd));
                        else
                            throw new Exception(m_LastError);
                    }
                }
                else {
                    throw new Exception(string.Format("{0} Timeout", Cmd));
                }
            }
            catch(Exception ) {
                throw;
            }
        }

        public void SetCmd(string Cmd, string param1)
        {
            try
            {

                if (!m_SerialPort.IsOpen)
                    throw new Exception("Not Opend Device.");

                m_ReadString.Remove(0, m_ReadString.Length);
                m_WaitDone.Reset();
                m_LastError = string.Empty;
                // The string argument is inserted as given, with no hex conversion, so passing
                // "10" sends '10'.
                string cmd = string.Format("{0} {1}\r\n", Cmd, param1);
                m_SerialPort.Write(cmd);

                if (m_WaitDone.WaitOne(SERIAL_TIMEOUT))
                {
                    if (!m_IsOk)
                    {
                        if (string.IsNullOrEmpty(m_LastError))
                            throw new Exception(string.Format("Failed to {0}", Cmd));
                        else
                            throw new Exception(m_LastError);
                    }
                }
                else
                {
                    throw new Exception(string.Format("{0} Timeout", Cmd));
                }
            }
            catch (Exception )
            {
                throw;
            }
        }

        public void SetCmd(string Cmd, int param1, int param2) {
            try {

                if(!m_SerialPort.IsOpen)
                    throw new Exception("Not Opend Device.");

                m_ReadString.Remove(0, m_ReadString.Length);
                m_WaitDone.Reset();
                m_LastError = string.Empty;
                // Both arguments go out in hex, separated by single spaces; for example, 16 and 32
                // give '10 20'.
                string cmd = string.Format("{0} {1} {2}\r\n", Cmd, param1.ToString("X"), param2.ToString("X"));
                m_SerialPort.Write(cmd);

                if(m_WaitDone.WaitOne(SERIAL_TIMEOUT)) {
                    if(!m_IsOk) {
                        if(string.IsNullOrEmpty(m_LastError))
                            throw new Exception(string.Format("Failed to {0}", Cmd));
                        else
                            throw new Exception(m_LastError);
                    }
                }
                else {
                    throw new Exception(string.Format("{0} Timeout", Cmd));
                }
            }
            catch(Exception ) {
                throw;
            }
        }

        public int ReadHexCmd(string Cmd) {
            try {

                if(!m_SerialPort.IsOpen)
                    throw new Exception("Not Opend Device.");

                m_ReadString.Remove(0, m_ReadString.Length);
                m_WaitDone.Reset();
                m_LastError = string.Empty;

                string cmd = Cmd + "\r\n";
                m_SerialPort.Write(cmd);

                if(m_WaitDone.WaitOne(SERIAL_TIMEOUT)) {
                    if(m_IsOk) {
                        char[] div = { '=', '\r' };
                        // Parses field 1 as hex. For example, a buffer such as
                        // 'CMD=7FFFFFFF\r\n>OK\r\n' returns int.MaxValue, and 'FFFFFFFF' returns
                        // -1.
                        return int.Parse(m_ReadString.ToString().Split(div)[1].Trim(), NumberStyles.HexNumber);
                    }
                    else
                        throw new Exception(string.Format("Failed to {0}", Cmd));
                }
                else {
                    throw new Exception(string.Format("{0} Timeout", Cmd));
                }
            }
            catch(Exception ) {
                throw;
            }
        }

        public string ReadStrCmd(string Cmd) {
            try {

                if(!m_SerialPort.IsOpen)
                    throw new Exception("Not Opend Device.");

                m_ReadString.Remove(0, m_ReadString.Length);
                m_WaitDone.Reset();
                m_LastError = string.Empty;

                string cmd = Cmd + "\r\n";
                m_SerialPort.Write(cmd);

                if(m_WaitDone.WaitOne(SERIAL_TIMEOUT)) {
                    if(m_IsOk) {
                        // The length check matters only when the buffer holds no '=' or CR. A bare
                        // '>OK\r\n' still splits into two parts, and the second part, '\n', trims
                        // to an empty string.
                        char[] div = { '=', '\r' };
                        string[] temp = m_ReadString.ToString().Split(div);
                        if(temp.Length > 1)
                            return temp[1].Trim();
                        else
                            return string.Empty;
                    }
                    else
                        throw new Exception(string.Format("Failed to {0}", Cmd));
                }
                else {
                    throw new Exception(string.Format("{0} Timeout", Cmd));
                }
            }
            catch(Exception ) {
                throw;
            }
        }

        public int ReadCmd(string Cmd, int param1) {
            try {

                if(!m_SerialPort.IsOpen)
                    throw new Exception("Not Opend Device.");

                m_ReadString.Remove(0, m_ReadString.Length);
                m_WaitDone.Reset();
                m_LastError = string.Empty;
                // param1 is formatted by string.Format with the default decimal form, while the
                // reply field is parsed as hex. For example, param1 20 sends '20'.
                string cmd = string.Format("{0} {1}\r\n", Cmd, param1);
                m_SerialPort.Write(cmd);

                if(m_WaitDone.WaitOne(SERIAL_TIMEOUT)) {
                    if(m_IsOk) {
                        char[] div = { '=', '\r' };
                        return int.Parse(m_ReadString.ToString().Split(div)[1].Trim(), NumberStyles.HexNumber);
                    }
                    else
                        throw new Exception(string.Format("Failed to {0}", Cmd));
                }
                else {
                    throw new Exception(string.Format("{0} Timeout", Cmd));
                }
            }
            catch(Exception ) {
                throw;
            }
        }


    }
}
