/// <summary>
/// Flush is 0 and Add is 1, so new members belong after Add.
/// </summary>
public enum TTSQueueMode  {
    Flush = 0, // flush speech requests
    Add // wait for all queued speech requests to complete, 
}
