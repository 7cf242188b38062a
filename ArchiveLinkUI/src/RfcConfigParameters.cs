/*
 * Holds the settings for an SAP connection as plain string properties, with a numeric view of the
 * system number and a check that reports the first missing or malformed field in a message box.
 * GatewayHost, GatewayService and Language are never checked.
 */
using System;
using System.Windows.Forms;

namespace ArchiveLinkUI
{
    public class RfcConfigParameters
    {
        public string AppServerHost
        {
            get;
            set;
        }
        public string SystemNumber
        {
            get;
            set;
        }
        public string User
        {
            get;
            set;
        }
        public string Password
        {
            get;
            set;
        }
        public string Client
        {
            get;
            set;
        }
        public string Language
        {
            get;
            set;
        }
        public string GatewayHost
        {
            get;
            set;
        }
        public string GatewayService
        {
            get;
            set;
        }
        /// <summary>
        /// Parses SystemNumber on every read, so a null or non-numeric value throws here; Validate
        /// tests these same cases without throwing.
        /// </summary>
        public int SysNo
        {
            get
            {
                return Int32.Parse(SystemNumber);
            }
        }

        /// <summary>
        /// Checks the fields in a fixed order and stops at the first failure, so only one message
        /// appears. It returns nothing, so the caller cannot tell a pass from a failure.
        /// </summary>
        internal void Validate()
        {
            if (String.IsNullOrEmpty(Client))
            {
                MessageBox.Show("SAP Client should not be empty!");
                return;
            }

            if (String.IsNullOrEmpty(User))
            {
                MessageBox.Show("SAP User should not be empty!");
                return;
            }

            if (String.IsNullOrEmpty(Password))
            {
                MessageBox.Show("Password for SAP User should not be empty!");
                return;
            }

            if (String.IsNullOrEmpty(AppServerHost))
            {
                MessageBox.Show("SAP Application Server should not be empty!");
                return;
            }

            if (String.IsNullOrEmpty(SystemNumber))
            {
                MessageBox.Show("SAP System Number should not be empty!");
                return;
            }

            // TryParse allows surrounding spaces and a sign, so "00" passes as 0 and "-1" passes
            // as -1.
            Int32 intSystemNumber;
            if (!Int32.TryParse(SystemNumber, out intSystemNumber))
            {
                MessageBox.Show("SAP System Number should be a Number!");
                return;
            }
        }
    }
}
