/*
 * Wraps a native market-data api pointer in a disposable managed object. The constructor creates
 * the api and registers a callback sink built from this object, and Dispose or the finalizer later
 * unregisters and releases both. Request methods turn managed strings into native text through a
 * marshal_context, copy that text into native records or pinned pointer arrays, and return the
 * native call's int result. Answers come back through the public Rise methods, which convert
 * native records into managed response objects and pass them to the matching event. Each event
 * keeps its own private delegate field, which its add and remove accessors change under a lock on
 * this object.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using msclr.interop;

namespace Ctp.Core
{
    public unsafe partial class Quoter : IDisposable
    {
        /// <summary>
        /// Owned api pointer, set once by the constructor and cleared to null by ReleaseNative;
        /// every request method dereferences it, so those methods need a Quoter that has not yet
        /// been disposed.
        /// </summary>
        public CThostFtdcMdApi* native;

        /// <summary>
        /// Creates the native api and registers this Quoter's callback sink with it.
        /// </summary>
        public Quoter()
        {
            // The api must exist before the sink can be registered with it, so creation comes
            // first.
            native = CThostFtdcMdApi.CreateFtdcMdApi();
            // The sink gets this Quoter so it can route native callbacks here; the pointer is kept
            // in quoter_spi so ReleaseNative can free it later.
            quoter_spi = QuoterSpi.Create(this);
            // Only after this call can the api deliver callbacks, so the events may fire from here
            // on, including during Init.
            native->RegisterSpi(quoter_spi);
        }

        /// <summary>
        /// Same release path as Dispose; because ReleaseNative clears both pointers, calling it
        /// after Dispose does nothing more.
        /// </summary>
        private void Cleanup()
        {
            ReleaseNative();
        }

        /// <summary>
        /// Unregisters the callback sink and releases the native api, then frees the sink. Both
        /// pointers are cleared, so a second call does nothing.
        /// </summary>
        private void ReleaseNative()
        {
            if (native != null)
            {
                // Detaching the sink first means the api holds no pointer to it when the sink is
                // freed below.
                native->RegisterSpi(null);
                // Release hands the api back to the native side; the pointer is not used again
                // after this.
                native->Release();
                // Clearing the field is what makes a second ReleaseNative call, or a finalizer run
                // after Dispose, skip this block.
                native = null;
            }
            if (quoter_spi != null)
            {
                // The sink is freed only after the api has dropped it and been released.
                QuoterSpi.Free(quoter_spi);
                quoter_spi = null;
            }
        }

        /// <summary>
        /// Disposing and finalizing follow the same steps here: both end in ReleaseNative.
        /// </summary>
        protected virtual void Dispose([global::System.Runtime.InteropServices.MarshalAsAttribute(UnmanagedType.U1)] bool disposing)
        {
            // Either branch runs the same ReleaseNative, which only touches the two native
            // pointers and no managed objects.
            if (disposing)
            {
                ReleaseNative();
            }
            else
            {
                ReleaseNative();
            }
        }

        /// <summary>
        /// Runs only if Dispose was never called, because Dispose suppresses finalization; the
        /// native api and sink are still released then.
        /// </summary>
        ~Quoter()
        {
            Dispose(false);
        }

        /// <summary>
        /// Releases the native objects right away instead of waiting for the garbage collector.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            // The native objects are gone at this point, so the finalizer has nothing left to do
            // and is skipped.
            GC.SuppressFinalize(this);
            // Keeps this object reachable until Dispose has finished, so the finalizer cannot
            // start while the release above is still running.
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Handler shapes for the events below; the response handlers take the managed record, the
        /// response information, the request id and whether this is the last answer for that
        /// request.
        /// </summary>
        public delegate void OnFrontConnectedHandler();

        /// <summary>
        /// nReason is marshaled as a 4-byte signed integer and passed to handlers unchanged.
        /// </summary>
        public delegate void OnFrontDisconnectedHandler([global::System.Runtime.InteropServices.MarshalAsAttribute(UnmanagedType.I4)] int nReason);

        /// <summary>
        /// The handler type for OnRspUnSubMarketData; its parameters match the subscription
        /// handlers exactly.
        /// </summary>
        public delegate void OnOnRspUnSubMarketDataHandler(RspSubMarketResponseData pSpecificInstrument, ResponseInformation pRspInfo, int nRequestID, [global::System.Runtime.InteropServices.MarshalAsAttribute(UnmanagedType.U1)] bool bIsLast);

        public delegate void OnRspErrorEventHandler(ResponseInformation pRspInfo, int nRequestID, [global::System.Runtime.InteropServices.MarshalAsAttribute(UnmanagedType.U1)] bool bIsLast);

        public delegate void OnRspSubForQuoteRspHandler(RspSubMarketResponseData pSpecificInstrument, ResponseInformation pRspInfo, int nRequestID, [global::System.Runtime.InteropServices.MarshalAsAttribute(UnmanagedType.U1)] bool bIsLast);

        public delegate void OnRspSubMarketDataHandler(RspSubMarketResponseData pSpecificInstrument, ResponseInformation pRspInfo, int nRequestID, [global::System.Runtime.InteropServices.MarshalAsAttribute(UnmanagedType.U1)] bool bIsLast);

        public delegate void OnRspUnSubForQuoteRspHandler(RspSubMarketResponseData pSpecificInstrument, ResponseInformation pRspInfo, int nRequestID, [global::System.Runtime.InteropServices.MarshalAsAttribute(UnmanagedType.U1)] bool bIsLast);

        /// <summary>
        /// Carries one converted depth record per call, with no request id or last flag.
        /// </summary>
        public delegate void OnRtnDepthMarketDataHandler(RtnDepthMarketResponseData pDepthMarketData);

        public delegate void OnRtnForQuoteRspHandler(OnRtnForQuoteResponseData pForQuoteRsp);

        public delegate void UserLoginResponseEventHandler(UserLoginResponseData pRspUserLogin, ResponseInformation pRspInfo, int nRequestID, [global::System.Runtime.InteropServices.MarshalAsAttribute(UnmanagedType.U1)] bool bIsLast);

        public delegate void UserLogoutResponseEventHandler(UserLogoutResponseData pUserLogout, ResponseInformation pRspInfo, int nRequestID, [global::System.Runtime.InteropServices.MarshalAsAttribute(UnmanagedType.U1)] bool bIsLast);

        /// <summary>
        /// Backing delegate for OnFrontConnected; null while no handler is attached.
        /// </summary>
        private OnFrontConnectedHandler frontConnectedHandler;

        public event OnFrontConnectedHandler OnFrontConnected
        {
            // Synchronized locks on this Quoter, so add and remove calls from different threads
            // cannot lose each other's updates.
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                // Combine with a null field just returns value, so the first handler added becomes
                // the whole list.
                this.frontConnectedHandler = (OnFrontConnectedHandler)Delegate.Combine(this.frontConnectedHandler, value);
                // Keeps this object reachable until the field has been written.
                GC.KeepAlive(this);
            }

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                // Removing the last handler leaves the field null, which the raise and Rise
                // methods treat as no listeners.
                this.frontConnectedHandler = (OnFrontConnectedHandler)Delegate.Remove(this.frontConnectedHandler, value);
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Invokes the handlers directly, with no native conversion, for code in derived classes.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        protected void raise_OnFrontConnected()
        {
            // Reading the field into a local once means a concurrent remove cannot null it between
            // the check and the call.
            OnFrontConnectedHandler eventHandler = this.frontConnectedHandler;
            if (eventHandler != null)
            {
                eventHandler();
            }
        }

        /// <summary>
        /// Backing delegate for OnFrontDisconnected, filled by the accessors below in the same way
        /// as the connect event.
        /// </summary>
        private OnFrontDisconnectedHandler frontDisconnectedHandler;

        public event OnFrontDisconnectedHandler OnFrontDisconnected
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                this.frontDisconnectedHandler = (OnFrontDisconnectedHandler)Delegate.Combine(this.frontDisconnectedHandler, value);
                GC.KeepAlive(this);
            }

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                this.frontDisconnectedHandler = (OnFrontDisconnectedHandler)Delegate.Remove(this.frontDisconnectedHandler, value);
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Passes nReason unchanged to every attached handler.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        protected void raise_OnFrontDisconnected([global::System.Runtime.InteropServices.MarshalAsAttribute(UnmanagedType.I4)] int nReason)
        {
            OnFrontDisconnectedHandler eventHandler = this.frontDisconnectedHandler;
            if (eventHandler != null)
            {
                eventHandler(nReason);
            }
        }

        /// <summary>
        /// Backing delegate for UserLoginResponse, fired by RiseOnRspUserLogin with the converted
        /// login record.
        /// </summary>
        private UserLoginResponseEventHandler userLoginResponseHandler;

        public event UserLoginResponseEventHandler UserLoginResponse
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                this.userLoginResponseHandler = (UserLoginResponseEventHandler)Delegate.Combine(this.userLoginResponseHandler, value);
                GC.KeepAlive(this);
            }

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                this.userLoginResponseHandler = (UserLoginResponseEventHandler)Delegate.Remove(this.userLoginResponseHandler, value);
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Takes already converted managed data, unlike RiseOnRspUserLogin, which starts from
        /// native pointers.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        protected void raise_UserLoginResponse(UserLoginResponseData pRspUserLogin, ResponseInformation pRspInfo, [global::System.Runtime.InteropServices.MarshalAsAttribute(UnmanagedType.I4)] int nRequestID, [global::System.Runtime.InteropServices.MarshalAsAttribute(UnmanagedType.U1)] bool bIsLast)
        {
            UserLoginResponseEventHandler eventHandler = this.userLoginResponseHandler;
            if (eventHandler != null)
            {
                eventHandler(pRspUserLogin, pRspInfo, nRequestID, bIsLast);
            }
        }

        /// <summary>
        /// Backing delegate for UserLogoutResponse.
        /// </summary>
        private UserLogoutResponseEventHandler userLogoutResponseHandler;

        public event UserLogoutResponseEventHandler UserLogoutResponse
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                this.userLogoutResponseHandler = (UserLogoutResponseEventHandler)Delegate.Combine(this.userLogoutResponseHandler, value);
                GC.KeepAlive(this);
            }

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                this.userLogoutResponseHandler = (UserLogoutResponseEventHandler)Delegate.Remove(this.userLogoutResponseHandler, value);
                GC.KeepAlive(this);
            }
        }

        [global::System.Runtime.CompilerServices.SpecialName]
        protected void raise_UserLogoutResponse(UserLogoutResponseData pUserLogout, ResponseInformation pRspInfo, [global::System.Runtime.InteropServices.MarshalAsAttribute(UnmanagedType.I4)] int nRequestID, [global::System.Runtime.InteropServices.MarshalAsAttribute(UnmanagedType.U1)] bool bIsLast)
        {
            UserLogoutResponseEventHandler eventHandler = this.userLogoutResponseHandler;
            if (eventHandler != null)
            {
                eventHandler(pUserLogout, pRspInfo, nRequestID, bIsLast);
            }
        }

        /// <summary>
        /// Backing delegate for OnRspError, which gets only the response information, with no
        /// record.
        /// </summary>
        private OnRspErrorEventHandler rspErrorHandler;

        public event OnRspErrorEventHandler OnRspError
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                this.rspErrorHandler = (OnRspErrorEventHandler)Delegate.Combine(this.rspErrorHandler, value);
                GC.KeepAlive(this);
            }

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                this.rspErrorHandler = (OnRspErrorEventHandler)Delegate.Remove(this.rspErrorHandler, value);
                GC.KeepAlive(this);
            }
        }

        [global::System.Runtime.CompilerServices.SpecialName]
        protected void raise_OnRspError(ResponseInformation pRspInfo, [global::System.Runtime.InteropServices.MarshalAsAttribute(UnmanagedType.I4)] int nRequestID, [global::System.Runtime.InteropServices.MarshalAsAttribute(UnmanagedType.U1)] bool bIsLast)
        {
            OnRspErrorEventHandler eventHandler = this.rspErrorHandler;
            if (eventHandler != null)
            {
                eventHandler(pRspInfo, nRequestID, bIsLast);
            }
        }

        /// <summary>
        /// Backing delegate for OnRspSubMarketData, one call for each instrument answer the api
        /// sends.
        /// </summary>
        private OnRspSubMarketDataHandler rspSubMarketDataHandler;

        public event OnRspSubMarketDataHandler OnRspSubMarketData
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                this.rspSubMarketDataHandler = (OnRspSubMarketDataHandler)Delegate.Combine(this.rspSubMarketDataHandler, value);
                GC.KeepAlive(this);
            }

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                this.rspSubMarketDataHandler = (OnRspSubMarketDataHandler)Delegate.Remove(this.rspSubMarketDataHandler, value);
                GC.KeepAlive(this);
            }
        }

        [global::System.Runtime.CompilerServices.SpecialName]
        protected void raise_OnRspSubMarketData(RspSubMarketResponseData pSpecificInstrument, ResponseInformation pRspInfo, [global::System.Runtime.InteropServices.MarshalAsAttribute(UnmanagedType.I4)] int nRequestID, [global::System.Runtime.InteropServices.MarshalAsAttribute(UnmanagedType.U1)] bool bIsLast)
        {
            OnRspSubMarketDataHandler eventHandler = this.rspSubMarketDataHandler;
            if (eventHandler != null)
            {
                eventHandler(pSpecificInstrument, pRspInfo, nRequestID, bIsLast);
            }
        }

        /// <summary>
        /// Backing delegate for OnRspUnSubMarketData.
        /// </summary>
        private OnOnRspUnSubMarketDataHandler rspUnSubMarketDataHandler;

        public event OnOnRspUnSubMarketDataHandler OnRspUnSubMarketData
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                this.rspUnSubMarketDataHandler = (OnOnRspUnSubMarketDataHandler)Delegate.Combine(this.rspUnSubMarketDataHandler, value);
                GC.KeepAlive(this);
            }

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                this.rspUnSubMarketDataHandler = (OnOnRspUnSubMarketDataHandler)Delegate.Remove(this.rspUnSubMarketDataHandler, value);
                GC.KeepAlive(this);
            }
        }

        [global::System.Runtime.CompilerServices.SpecialName]
        protected void raise_OnRspUnSubMarketData(RspSubMarketResponseData pSpecificInstrument, ResponseInformation pRspInfo, [global::System.Runtime.InteropServices.MarshalAsAttribute(UnmanagedType.I4)] int nRequestID, [global::System.Runtime.InteropServices.MarshalAsAttribute(UnmanagedType.U1)] bool bIsLast)
        {
            OnOnRspUnSubMarketDataHandler eventHandler = this.rspUnSubMarketDataHandler;
            if (eventHandler != null)
            {
                eventHandler(pSpecificInstrument, pRspInfo, nRequestID, bIsLast);
            }
        }

        /// <summary>
        /// Backing delegate for OnRspSubForQuoteRsp.
        /// </summary>
        private OnRspSubForQuoteRspHandler rspSubForQuoteRspHandler;

        public event OnRspSubForQuoteRspHandler OnRspSubForQuoteRsp
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                this.rspSubForQuoteRspHandler = (OnRspSubForQuoteRspHandler)Delegate.Combine(this.rspSubForQuoteRspHandler, value);
                GC.KeepAlive(this);
            }

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                this.rspSubForQuoteRspHandler = (OnRspSubForQuoteRspHandler)Delegate.Remove(this.rspSubForQuoteRspHandler, value);
                GC.KeepAlive(this);
            }
        }

        [global::System.Runtime.CompilerServices.SpecialName]
        protected void raise_OnRspSubForQuoteRsp(RspSubMarketResponseData pSpecificInstrument, ResponseInformation pRspInfo, [global::System.Runtime.InteropServices.MarshalAsAttribute(UnmanagedType.I4)] int nRequestID, [global::System.Runtime.InteropServices.MarshalAsAttribute(UnmanagedType.U1)] bool bIsLast)
        {
            OnRspSubForQuoteRspHandler eventHandler = this.rspSubForQuoteRspHandler;
            if (eventHandler != null)
            {
                eventHandler(pSpecificInstrument, pRspInfo, nRequestID, bIsLast);
            }
        }

        /// <summary>
        /// Backing delegate for OnRspUnSubForQuoteRsp.
        /// </summary>
        private OnRspUnSubForQuoteRspHandler rspUnSubForQuoteRspHandler;

        public event OnRspUnSubForQuoteRspHandler OnRspUnSubForQuoteRsp
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                this.rspUnSubForQuoteRspHandler = (OnRspUnSubForQuoteRspHandler)Delegate.Combine(this.rspUnSubForQuoteRspHandler, value);
                GC.KeepAlive(this);
            }

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                this.rspUnSubForQuoteRspHandler = (OnRspUnSubForQuoteRspHandler)Delegate.Remove(this.rspUnSubForQuoteRspHandler, value);
                GC.KeepAlive(this);
            }
        }

        [global::System.Runtime.CompilerServices.SpecialName]
        protected void raise_OnRspUnSubForQuoteRsp(RspSubMarketResponseData pSpecificInstrument, ResponseInformation pRspInfo, [global::System.Runtime.InteropServices.MarshalAsAttribute(UnmanagedType.I4)] int nRequestID, [global::System.Runtime.InteropServices.MarshalAsAttribute(UnmanagedType.U1)] bool bIsLast)
        {
            OnRspUnSubForQuoteRspHandler eventHandler = this.rspUnSubForQuoteRspHandler;
            if (eventHandler != null)
            {
                eventHandler(pSpecificInstrument, pRspInfo, nRequestID, bIsLast);
            }
        }

        /// <summary>
        /// Backing delegate for OnRtnDepthMarketData; its handlers run once for each depth record
        /// the sink passes in.
        /// </summary>
        private OnRtnDepthMarketDataHandler rtnDepthMarketDataHandler;

        public event OnRtnDepthMarketDataHandler OnRtnDepthMarketData
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                this.rtnDepthMarketDataHandler = (OnRtnDepthMarketDataHandler)Delegate.Combine(this.rtnDepthMarketDataHandler, value);
                GC.KeepAlive(this);
            }

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                this.rtnDepthMarketDataHandler = (OnRtnDepthMarketDataHandler)Delegate.Remove(this.rtnDepthMarketDataHandler, value);
                GC.KeepAlive(this);
            }
        }

        [global::System.Runtime.CompilerServices.SpecialName]
        protected void raise_OnRtnDepthMarketData(RtnDepthMarketResponseData pDepthMarketData)
        {
            OnRtnDepthMarketDataHandler eventHandler = this.rtnDepthMarketDataHandler;
            if (eventHandler != null)
            {
                eventHandler(pDepthMarketData);
            }
        }

        /// <summary>
        /// Backing delegate for OnRtnForQuoteRsp.
        /// </summary>
        private OnRtnForQuoteRspHandler rtnForQuoteRspHandler;

        public event OnRtnForQuoteRspHandler OnRtnForQuoteRsp
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                this.rtnForQuoteRspHandler = (OnRtnForQuoteRspHandler)Delegate.Combine(this.rtnForQuoteRspHandler, value);
                GC.KeepAlive(this);
            }

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                this.rtnForQuoteRspHandler = (OnRtnForQuoteRspHandler)Delegate.Remove(this.rtnForQuoteRspHandler, value);
                GC.KeepAlive(this);
            }
        }

        [global::System.Runtime.CompilerServices.SpecialName]
        protected void raise_OnRtnForQuoteRsp(OnRtnForQuoteResponseData pForQuoteRsp)
        {
            OnRtnForQuoteRspHandler eventHandler = this.rtnForQuoteRspHandler;
            if (eventHandler != null)
            {
                eventHandler(pForQuoteRsp);
            }
        }

        /// <summary>
        /// The native api's trading day, empty before a login.
        /// </summary>
        public string GetTradingDay()
        {
            // The native text is turned into a managed string; like every other request method,
            // this call needs native to still be set.
            return NativeString.ToManaged(native->GetTradingDay());
        }

        /// <summary>
        /// Records the front's address; Init then connects, answered by OnFrontConnected.
        /// </summary>
        public void RegisterFront(string frontAddress)
        {
            // marshal_context frees the native strings it made when it is disposed, so they stay
            // valid only inside this using block.
            using (var context = new marshal_context())
            {
                // The native call gets a pointer into the context's memory; the context is
                // disposed only after the call returns.
                native->RegisterFront(context.marshal_as(frontAddress));
            }
        }

        /// <summary>
        /// Started only after RegisterFront has set an address; its answers arrive later through
        /// OnFrontConnected or OnFrontDisconnected.
        /// </summary>
        public void Init()
        {
            native->Init();
        }

        /// <summary>
        /// Answered by UserLoginResponse.
        /// </summary>
        public int ReqUserLogin(UserLoginRequestData request, int nRequestID)
        {
            // Every marshal_as result below lives until this block ends, which is after the native
            // login call has returned.
            using (var context = new marshal_context())
            {
                // The record is a local created with new, so it starts zeroed; each field's bytes
                // that CopyText does not write stay zero and end the text.
                var field = new CThostFtdcReqUserLoginField();
                // Each number is the byte size of the matching record field; CopyText writes at
                // most one less than that, leaving room for the ending zero.
                CopyText(field.TradingDay, 9, context.marshal_as(request.TradingDay));
                CopyText(field.BrokerID, 11, context.marshal_as(request.BrokerID));
                // For example, UserID has 16 bytes, so a 20-character id is cut to its first 15
                // bytes and byte 15 stays zero.
                CopyText(field.UserID, 16, context.marshal_as(request.UserID));
                // The password is copied like every other field, cut to at most 40 bytes.
                CopyText(field.Password, 41, context.marshal_as(request.Password));
                CopyText(field.UserProductInfo, 11, context.marshal_as(request.UserProductInfo));
                CopyText(field.InterfaceProductInfo, 11, context.marshal_as(request.InterfaceProductInfo));
                CopyText(field.ProtocolInfo, 11, context.marshal_as(request.ProtocolInfo));
                CopyText(field.MacAddress, 21, context.marshal_as(request.MacAddress));
                CopyText(field.OneTimePassword, 41, context.marshal_as(request.OneTimePassword));
                CopyText(field.ClientIPAddress, 33, context.marshal_as(request.ClientIPAddress));
                CopyText(field.LoginRemark, 36, context.marshal_as(request.LoginRemark));
                CopyText(field.ClientIPPort, 6, context.marshal_as(request.ClientIPPort));
                // The record's address is only valid during this call, since field is a local; the
                // int result is the native call's return value, and the answer comes later.
                return native->ReqUserLogin(&field, nRequestID);
            }
        }

        /// <summary>
        /// Answered by UserLogoutResponse.
        /// </summary>
        public int ReqUserLogout(UserLogoutRequestData request, int nRequestID)
        {
            using (var context = new marshal_context())
            {
                // Only the broker and user fields are filled; the rest of the zeroed record stays
                // empty.
                var field = new CThostFtdcUserLogoutField();
                CopyText(field.BrokerID, 11, context.marshal_as(request.BrokerID));
                CopyText(field.UserID, 16, context.marshal_as(request.UserID));
                // The answer arrives later through UserLogoutResponse, linked by nRequestID.
                return native->ReqUserLogout(&field, nRequestID);
            }
        }

        /// <summary>
        /// Answered by OnRspSubMarketData, then OnRtnDepthMarketData for each tick.
        /// </summary>
        public int SubscribeMarketData(string[] ppInstrumentID)
        {
            // ToNative builds a managed array of native string pointers and fixed pins it, so
            // instruments points at its first element while the native call runs; a null array
            // throws inside ToNative, and an empty one gives a null pointer with a count of zero.
            using (var context = new marshal_context())
            fixed (sbyte** instruments = ToNative(context, ppInstrumentID))
            {
                // The count comes from the managed array, so three instrument ids give a pinned
                // array of three pointers and a count of 3.
                return native->SubscribeMarketData(instruments, ppInstrumentID.Length);
            }
        }

        /// <summary>
        /// The same marshal and pin steps as SubscribeMarketData; the answers arrive through
        /// OnRspUnSubMarketData.
        /// </summary>
        public int UnSubscribeMarketData(string[] ppInstrumentID)
        {
            using (var context = new marshal_context())
            fixed (sbyte** instruments = ToNative(context, ppInstrumentID))
            {
                // Both the pinned array and the strings it points to are released when this
                // statement's blocks end, after the call returns.
                return native->UnSubscribeMarketData(instruments, ppInstrumentID.Length);
            }
        }

        /// <summary>
        /// Answered by OnRspSubForQuoteRsp, then OnRtnForQuoteRsp for each quote request.
        /// </summary>
        public int SubscribeForQuoteRsp(string[] ppInstrumentID)
        {
            // The instrument list is prepared exactly as for market data subscriptions.
            using (var context = new marshal_context())
            fixed (sbyte** instruments = ToNative(context, ppInstrumentID))
            {
                return native->SubscribeForQuoteRsp(instruments, ppInstrumentID.Length);
            }
        }

        /// <summary>
        /// The answers arrive through OnRspUnSubForQuoteRsp.
        /// </summary>
        public int UnSubscribeForQuoteRsp(string[] ppInstrumentID)
        {
            using (var context = new marshal_context())
            fixed (sbyte** instruments = ToNative(context, ppInstrumentID))
            {
                return native->UnSubscribeForQuoteRsp(instruments, ppInstrumentID.Length);
            }
        }

        /// <summary>
        /// The returned array holds pointers into the context's memory, so it is usable only while
        /// the caller keeps that context alive.
        /// </summary>
        private static sbyte*[] ToNative(marshal_context context, string[] texts)
        {
            // One slot for each input string, in the same order, so the count the callers pass
            // matches the array length.
            var result = new sbyte*[texts.Length];
            for (int i = 0; i < texts.Length; i++)
            {
                // A null entry is handed to marshal_as as it is; this method adds no check of its
                // own.
                result[i] = context.marshal_as(texts[i]);
            }
            return result;
        }

        /// <summary>
        /// Copies a native text into a record's field of size bytes, cut to fit; a null text leaves
        /// the field empty.
        /// </summary>
        private static void CopyText(sbyte* field, int size, sbyte* text)
        {
            // The loop stops at the first of a null text, size minus one bytes copied, or the
            // text's zero byte; for ClientIPPort, size 6, the text 123456789 leaves 12345 in bytes
            // 0 to 4.
            for (int i = 0; text != null && i < size - 1 && text[i] != 0; i++)
            {
                // Byte size minus one is never written, so its existing value stays the field's
                // ending byte.
                field[i] = text[i];
            }
        }

        /// <summary>
        /// Raises OnFrontConnected from outside the class, with the same copy-then-check of the
        /// handler field as raise_OnFrontConnected.
        /// </summary>
        public void RiseOnFrontConnected()
        {
            // The local copy keeps a concurrent remove from nulling the handler after the check.
            OnFrontConnectedHandler eventHandler = this.frontConnectedHandler;
            if (eventHandler != null)
            {
                eventHandler();
            }
        }

        /// <summary>
        /// Forwards the native nReason unchanged to the disconnect handlers.
        /// </summary>
        public void RiseOnFrontDisconnected([global::System.Runtime.InteropServices.MarshalAs(UnmanagedType.I4)] int nReason)
        {
            OnFrontDisconnectedHandler eventHandler = this.frontDisconnectedHandler;
            if (eventHandler != null)
            {
                eventHandler(nReason);
            }
        }

        /// <summary>
        /// Converts both native records to managed objects, then raises UserLoginResponse; the
        /// native pointers are not kept after this returns.
        /// </summary>
        public void RiseOnRspUserLogin(CThostFtdcRspUserLoginField* pRspUserLogin, CThostFtdcRspInfoField* pRspInfo, int nRequestID, [global::System.Runtime.InteropServices.MarshalAsAttribute(UnmanagedType.U1)] bool bIsLast)
        {
            // The conversion runs even when no handler is attached, because it happens before the
            // field is checked.
            UserLoginResponseData rspUserLogin = UserLoginResponseData.FromNative(pRspUserLogin);
            ResponseInformation rspInfo = ResponseInformation.FromNative(pRspInfo);
            // The field is read after the conversion, so a handler added during conversion still
            // receives this answer.
            UserLoginResponseEventHandler eventHandler = this.userLoginResponseHandler;
            if (eventHandler != null)
            {
                eventHandler(rspUserLogin, rspInfo, nRequestID, bIsLast);
            }
        }

        /// <summary>
        /// Same steps as the login path, with the logout record and UserLogoutResponse.
        /// </summary>
        public void RiseOnRspUserLogout(CThostFtdcUserLogoutField* pUserLogout, CThostFtdcRspInfoField* pRspInfo, int nRequestID, [global::System.Runtime.InteropServices.MarshalAsAttribute(UnmanagedType.U1)] bool bIsLast)
        {
            UserLogoutResponseData userLogout = UserLogoutResponseData.FromNative(pUserLogout);
            ResponseInformation rspInfo = ResponseInformation.FromNative(pRspInfo);
            UserLogoutResponseEventHandler eventHandler = this.userLogoutResponseHandler;
            if (eventHandler != null)
            {
                eventHandler(userLogout, rspInfo, nRequestID, bIsLast);
            }
        }

        /// <summary>
        /// Only the response information is converted here, since errors carry no other record.
        /// </summary>
        public void RiseOnRspError(CThostFtdcRspInfoField* pRspInfo, int nRequestID, [global::System.Runtime.InteropServices.MarshalAsAttribute(UnmanagedType.U1)] bool bIsLast)
        {
            ResponseInformation rspInfo = ResponseInformation.FromNative(pRspInfo);
            OnRspErrorEventHandler eventHandler = this.rspErrorHandler;
            if (eventHandler != null)
            {
                eventHandler(rspInfo, nRequestID, bIsLast);
            }
        }

        /// <summary>
        /// Each instrument answer is converted on its own, so a request for several instruments can
        /// raise this event several times, with bIsLast set on the final one.
        /// </summary>
        public void RiseOnRspSubMarketData(CThostFtdcSpecificInstrumentField* pSpecificInstrument, CThostFtdcRspInfoField* pRspInfo, int nRequestID, [global::System.Runtime.InteropServices.MarshalAsAttribute(UnmanagedType.U1)] bool bIsLast)
        {
            RspSubMarketResponseData specificInstrument = RspSubMarketResponseData.FromNative(pSpecificInstrument);
            ResponseInformation rspInfo = ResponseInformation.FromNative(pRspInfo);
            OnRspSubMarketDataHandler eventHandler = this.rspSubMarketDataHandler;
            if (eventHandler != null)
            {
                eventHandler(specificInstrument, rspInfo, nRequestID, bIsLast);
            }
        }

        /// <summary>
        /// Builds the same managed record type as the subscribe path and raises
        /// OnRspUnSubMarketData.
        /// </summary>
        public void RiseOnRspUnSubMarketData(CThostFtdcSpecificInstrumentField* pSpecificInstrument, CThostFtdcRspInfoField* pRspInfo, int nRequestID, [global::System.Runtime.InteropServices.MarshalAsAttribute(UnmanagedType.U1)] bool bIsLast)
        {
            RspSubMarketResponseData specificInstrument = RspSubMarketResponseData.FromNative(pSpecificInstrument);
            ResponseInformation rspInfo = ResponseInformation.FromNative(pRspInfo);
            OnOnRspUnSubMarketDataHandler eventHandler = this.rspUnSubMarketDataHandler;
            if (eventHandler != null)
            {
                eventHandler(specificInstrument, rspInfo, nRequestID, bIsLast);
            }
        }

        /// <summary>
        /// Converts the instrument and response information, then raises OnRspSubForQuoteRsp.
        /// </summary>
        public void RiseOnRspSubForQuoteRsp(CThostFtdcSpecificInstrumentField* pSpecificInstrument, CThostFtdcRspInfoField* pRspInfo, int nRequestID, [global::System.Runtime.InteropServices.MarshalAsAttribute(UnmanagedType.U1)] bool bIsLast)
        {
            RspSubMarketResponseData specificInstrument = RspSubMarketResponseData.FromNative(pSpecificInstrument);
            ResponseInformation rspInfo = ResponseInformation.FromNative(pRspInfo);
            OnRspSubForQuoteRspHandler eventHandler = this.rspSubForQuoteRspHandler;
            if (eventHandler != null)
            {
                eventHandler(specificInstrument, rspInfo, nRequestID, bIsLast);
            }
        }

        /// <summary>
        /// Converts the instrument and response information, then raises OnRspUnSubForQuoteRsp.
        /// </summary>
        public void RiseOnRspUnSubForQuoteRsp(CThostFtdcSpecificInstrumentField* pSpecificInstrument, CThostFtdcRspInfoField* pRspInfo, int nRequestID, [global::System.Runtime.InteropServices.MarshalAsAttribute(UnmanagedType.U1)] bool bIsLast)
        {
            RspSubMarketResponseData specificInstrument = RspSubMarketResponseData.FromNative(pSpecificInstrument);
            ResponseInformation rspInfo = ResponseInformation.FromNative(pRspInfo);
            OnRspUnSubForQuoteRspHandler eventHandler = this.rspUnSubForQuoteRspHandler;
            if (eventHandler != null)
            {
                eventHandler(specificInstrument, rspInfo, nRequestID, bIsLast);
            }
        }

        /// <summary>
        /// Runs once for each depth record passed in, so any work here adds to every tick.
        /// </summary>
        public void RiseOnRtnDepthMarketData(CThostFtdcDepthMarketDataField* pDepthMarketData)
        {
            // The managed copy is built before the handlers run, so handlers never see the native
            // pointer.
            RtnDepthMarketResponseData depthMarketData = RtnDepthMarketResponseData.FromNative(pDepthMarketData);
            OnRtnDepthMarketDataHandler eventHandler = this.rtnDepthMarketDataHandler;
            if (eventHandler != null)
            {
                eventHandler(depthMarketData);
            }
        }

        /// <summary>
        /// Converts one native quote-request record and raises OnRtnForQuoteRsp with it.
        /// </summary>
        public void RiseOnRtnForQuoteRsp(CThostFtdcForQuoteRspField* pForQuoteRsp)
        {
            OnRtnForQuoteResponseData forQuoteRsp = OnRtnForQuoteResponseData.FromNative(pForQuoteRsp);
            OnRtnForQuoteRspHandler eventHandler = this.rtnForQuoteRspHandler;
            if (eventHandler != null)
            {
                eventHandler(forQuoteRsp);
            }
        }

        /// <summary>
        /// Sink pointer made by QuoterSpi.Create in the constructor and owned by this Quoter;
        /// ReleaseNative frees it with QuoterSpi.Free once the api has dropped it, then sets it to
        /// null.
        /// </summary>
        private CThostFtdcMdSpi* quoter_spi;
    }
}
