namespace ImageQualityEngine.Collection
{
    /// <summary>
    /// A progress report of an item: the progress reached (in the items' collect-time units),
    /// a message to show and a value (a chart point).
    /// </summary>
    public class ProcessDataModel
    {
        public int ProcessValue { get; set; }

        public string ProcessMsg { get; set; }

        public object Value { get; set; }
    }
}
