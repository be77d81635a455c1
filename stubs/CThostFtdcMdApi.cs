// Stand-in for the native market-data API: the native library can't be had here. The api lives
// in native memory, as the real one does, and frees itself on Release.
using System.Runtime.InteropServices;

/// <summary>
/// The callback sink that the api calls.
/// </summary>
public unsafe struct CThostFtdcMdSpi
{
}

public unsafe struct CThostFtdcMdApi
{
    private CThostFtdcMdSpi* spi;

    public void RegisterSpi(CThostFtdcMdSpi* pSpi)
    {
        spi = pSpi;
    }

    /// <summary>
    /// Frees the api; the pointer must not be used afterwards.
    /// </summary>
    public void Release()
    {
        spi = null;
        fixed (CThostFtdcMdApi* self = &this)
        {
            NativeMemory.Free(self);
        }
    }
}
