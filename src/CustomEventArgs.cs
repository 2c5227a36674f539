namespace HART264
{
    using System;
    /// <summary>
    /// This class is created for using custom EventArgs.
    /// </summary>
    public class CustomEventArgs : EventArgs
    {
        /// <summary>
        /// Event arg for integer events.
        /// </summary>
        /// <param name="value">Changed Value.</param>
        public CustomEventArgs(int value)
        {
            this.intValue = value;
        }

        /// <summary>
        /// Event arg for string events.
        /// </summary>
        /// <param name="value">Changed Value.</param>
        public CustomEventArgs(string value)
        {
            this.strObject = value;
        }

        /// <summary>
        /// Event arg for string events.
        /// </summary>
        /// <param name="value">Changed Value.</param>
        public CustomEventArgs(string value, string sGUI)
        {
            this.strObject = value;
            this.strGUI = sGUI;
        }

        /// <summary>
        /// Returns the current event GUI.
        /// </summary>
        public string GUI
        {
            get
            {
                return strGUI;
            }
            set
            {
                strGUI = value;
            }
        }

        /// <summary>
        /// Returns the current event name.
        /// </summary>
        public string Object
        {
            get
            {
                return strObject;
            }
            set
            {
                strObject = value;
            }
        }
 
        /// <summary>
        /// Returns the Value stored in the argument.
        /// </summary>
        public int GetValue
        {
            get
            {
                return intValue;
            }
            set
            {
                intValue = value;
            }
        }

        #region CustomEventArgs

        // For string events.
        private string strObject;

        // For Int events.
        private int intValue;

        private string strGUI;

        #endregion
    }
}
