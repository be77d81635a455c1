/*
 * Checks that NoticeResponseData.FromNative reads a bare null-terminated ANSI string into Content,
 * leaving BrokerID null, and maps a null pointer to null.
 */
using System;
using System.Runtime.InteropServices;
using Ctp.Core;
using Xunit;

namespace Ctp.Core.Tests
{
    public unsafe class NoticeResponseDataTests
    {
        [Fact]
        public void FromNativeReadsTheNoticeText()
        {
            IntPtr text = Marshal.StringToHGlobalAnsi("Trading closes at 15:00");
            try
            {
                NoticeResponseData notice = NoticeResponseData.FromNative((sbyte*)text);
                Assert.Equal("Trading closes at 15:00", notice.Content);
                Assert.Null(notice.BrokerID);
            }
            finally
            {
                // The buffer is unmanaged, so it is freed in finally to avoid leaking it when an
                // assertion throws.
                Marshal.FreeHGlobal(text);
            }
        }

        [Fact]
        public void FromNativeGivesNullForANullPointer()
        {
            Assert.Null(NoticeResponseData.FromNative(null));
        }
    }
}
