namespace Client.Tests
{
    /// <summary>
    /// Keeps the messages the screens would show instead of showing them.
    /// </summary>
    class RecordingApplication : SmartApplication
    {
        public string Message;

        public override void ShowErrors(WorkItem workItem, string message)
        {
            Message = message;
        }
    }
}
