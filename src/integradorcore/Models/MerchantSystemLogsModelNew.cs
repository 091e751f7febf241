/*
 * Carries six independent string values, and the code gives them no meaning or validation. Each
 * value stays null until it is set. The parameterless constructor lets object initializers create
 * an empty instance and fill it afterwards.
 */
namespace integradorcore.Models
{
    public class MerchantSystemLogsModelNew
    {
        private string _data1;
        private string _data2;
        private string _data3;
        private string _data4;
        private string _data5;
        private string _data6;

        public MerchantSystemLogsModelNew()
        {

        }

        /// <summary>
        /// Data1 to Data6 are identical pass-through accessors, so setting one never affects the
        /// others.
        /// </summary>
        public string Data1
        {
            get { return _data1; }
            set { _data1 = value; }
        }

        public string Data2
        {
            get { return _data2; }
            set { _data2 = value; }
        }
        
        public string Data3
        {
            get { return _data3; }
            set { _data3 = value; }
        }
        
        public string Data4
        {
            get { return _data4; }
            set { _data4 = value; }
        }
        
        public string Data5
        {
            get { return _data5; }
            set { _data5 = value; }
        }

        public string Data6
        {
            get { return _data6; }
            set { _data6 = value; }
        }

    }
}
