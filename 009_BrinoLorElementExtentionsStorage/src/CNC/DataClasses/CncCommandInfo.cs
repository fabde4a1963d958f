using BrinoLor.ElementExtentions.Utils.CNC;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace BrinoLor.ElementExtentions.StorageClasses.CNC.DataClasses
{
    /// <summary>
    /// Describes a single command
    /// </summary>
    public class CncCommandInfo : INotifyPropertyChanged
    {
        #region Fields
        private CncCommand command;
        private double commandLength;
        /// <summary>
        /// Starts empty rather than null, so an object built with the parameterless constructor
        /// still has a code string. The setter accepts any value, including null.
        /// </summary>
        private string commandCode = "";
        private double dimensionFromStartEnd;
        private double commandTolerance;

        #endregion

        #region Constructors
        public CncCommandInfo()
        {

        }
        /// <summary>
        /// Stores the values as given, with no range or sign checks on distance, length or
        /// tolerance.
        /// </summary>
        public CncCommandInfo(CncCommand command, string commandCode, double dimensionFromStartEnd, double commandLength, double commandTolerance)
        {
            Command = command;
            CommandCode = commandCode;
            DimensionFromStartEnd = dimensionFromStartEnd;
            CommandLength = commandLength;
            CommandTolerance = commandTolerance;
        }
        #endregion

        #region Properties
        public CncCommand Command
        {
            get { return command; }
            set { command = value; }
        }
        public string CommandCode
        {
            get { return commandCode; }
            set { commandCode = value; }
        }

        /// <summary>
        /// This value alone does not record whether it is measured from the start or the end.
        /// </summary>
        public double DimensionFromStartEnd
        {
            get { return dimensionFromStartEnd; }
            set { dimensionFromStartEnd = value; }
        }

        public double CommandTolerance
        {
            get { return commandTolerance; }
            set { commandTolerance = value; }
        }
        public double CommandLength
        {
            get { return commandLength; }
            set { commandLength = value; }
        }



        #endregion

        #region Event
        /// <summary>
        /// Declared to satisfy INotifyPropertyChanged so screens can bind to this class.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;
        #endregion
    }
}
