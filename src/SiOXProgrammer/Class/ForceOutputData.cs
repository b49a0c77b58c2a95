/*
 * Serializable record of one forced signal: an index, a Common.Signal_Type and an on/off integer.
 * Each value sits behind a plain get/set property with no range or value checks.
 */
namespace SiOXProgrammer.Class
{
    /// <summary>
    /// The attribute allows instances to go through .NET runtime serialization, and all three
    /// private fields are included.
    /// </summary>
    [System.Serializable()]
    class ForceOutputData
    {
        private int _IO_Index;
        private RalleRia.Common.Signal_Type _IO_Type;
        private int _OnOff;

        public int IO_Index
        {
            get
            {
                return this._IO_Index;
            }

            set
            {
                this._IO_Index = value;
            }
        }

        public RalleRia.Common.Signal_Type IO_Type
        {
            get
            {
                return this._IO_Type;
            }

            set
            {
                this._IO_Type = value;
            }
        }

        public int OnOff
        {
            get
            {
                return this._OnOff;
            }

            set
            {
                this._OnOff = value;
            }
        }
    }
}
