namespace RalleRia
{
    /// <summary>
    /// DebugMultiWin の IO_Button の DataContext。I/O 番号 (1から) を持つ。
    /// </summary>
    public class MonitorIO_Data
    {
        public string IO_number { get; }

        public MonitorIO_Data(string ioNumber)
        {
            IO_number = ioNumber;
        }
    }
}
