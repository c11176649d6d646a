namespace Calvalin.PMBus.Transport.HWAdapters
{
    internal partial class TISMBusTransport
    {
        /// <summary>
        /// Releases the driver on the fiber thread, then stops the fiber. Calling it again does nothing.
        /// </summary>
        public void Dispose()
        {
            if (_isDisposed)
                return;
            _isDisposed = true;

            _fiber.BlockingEnqueue(() => _usb.Dispose());
            _fiber.Dispose();
        }
    }
}
