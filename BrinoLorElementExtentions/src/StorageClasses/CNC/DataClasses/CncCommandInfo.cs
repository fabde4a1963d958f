/*
 * Holds the data for one CNC command (the command itself, its code text, a dimension measured from
 * the start or end, a length and a tolerance) as properties that a bound screen can watch. Each
 * setter stores its value in a private field and then calls OnPropertyChanged, which raises
 * PropertyChanged with the setter's property name.
 */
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
        /// Starts as an empty string rather than null, so an instance built with the parameterless
        /// constructor reads "" until the code is set.
        /// </summary>
        private string commandCode = "";
        private double dimensionFromStartEnd;
        private double commandTolerance;

        #endregion

        #region Constructors
        public CncCommandInfo()
        {

        }
        public CncCommandInfo(CncCommand command, string commandCode, double dimensionFromStartEnd, double commandLength, double commandTolerance)
        {
            // Assigning through the properties raises PropertyChanged once per property, but no
            // handler can be attached while the constructor runs, so these raises reach no one.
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
            // Notifies even when the new value equals the old one.
            set { command = value; OnPropertyChanged(); }
        }
        public string CommandCode
        {
            get { return commandCode; }
            set { commandCode = value; OnPropertyChanged(); }
        }

        public double DimensionFromStartEnd
        {
            get { return dimensionFromStartEnd; }
            set { dimensionFromStartEnd = value; OnPropertyChanged(); }
        }

        public double CommandTolerance
        {
            get { return commandTolerance; }
            set { commandTolerance = value; OnPropertyChanged(); }
        }
        public double CommandLength
        {
            get { return commandLength; }
            set { commandLength = value; OnPropertyChanged(); }
        }



        #endregion

        #region Event
        /// <summary>
        /// Raised by each property's setter, so screens bound to this class show the new value.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            // The null-conditional call does nothing when there are no subscribers; when
            // OnPropertyChanged is called from the CommandLength setter, CallerMemberName supplies
            // "CommandLength".
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
        #endregion
    }
}
