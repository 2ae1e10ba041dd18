namespace CloudDriveWasm
{
    /// <summary>
    /// Counting semaphore with an awaitable wait, used by AsyncLock.
    /// </summary>
    public class AsyncSemaphore
    {
        private readonly SemaphoreSlim semaphore;

        public AsyncSemaphore(int initialCount)
        {
            semaphore = new SemaphoreSlim(initialCount);
        }

        public Task WaitAsync() => semaphore.WaitAsync();

        public void Release() => semaphore.Release();
    }
}
