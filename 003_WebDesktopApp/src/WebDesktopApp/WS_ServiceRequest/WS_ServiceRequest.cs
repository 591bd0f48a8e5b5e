using System;
using System.ComponentModel;
using System.Data;
using System.Threading;
using System.Web.Services;
using System.Web.Services.Description;
using System.Web.Services.Protocols;

namespace WebDesktopApp.WS_ServiceRequest {

    [System.CodeDom.Compiler.GeneratedCode("System.Web.Services", "4.8.4084.0")]
    [System.Diagnostics.DebuggerStepThrough]
    [DesignerCategory("code")]
    [WebServiceBinding(Name = "WS_ServiceRequestSoap", Namespace = "http://omnia.elvovia.it/")]
    public class WS_ServiceRequest : SoapHttpClientProtocol
    {
        private SendOrPostCallback GetServiceRequestsByOperationCompleted;
        private SendOrPostCallback GetAllBusinessUnitOperationCompleted;
        private SendOrPostCallback GetBusinessUnitByOperationCompleted;
        private SendOrPostCallback GetColumnsOperationCompleted;
        private SendOrPostCallback GetDetailsOperationCompleted;
        private SendOrPostCallback GetGridOperationCompleted;
        private SendOrPostCallback GetMapDataOperationCompleted;
        private SendOrPostCallback GetServiceRequestsWithoutAssetOperationCompleted;
        private bool useDefaultCredentialsSetExplicitly;

        public WS_ServiceRequest()
        {
            Url = WebDesktopApp.Properties.Settings.Default.WebDesktopApp_WS_ServiceRequest_WS_ServiceRequest;
            if (IsLocalFileSystemWebService(Url))
            {
                UseDefaultCredentials = true;
                useDefaultCredentialsSetExplicitly = false;
            }
            else
            {
                useDefaultCredentialsSetExplicitly = true;
            }
        }

        public new string Url
        {
            get { return base.Url; }
            set
            {
                if (IsLocalFileSystemWebService(base.Url)
                    && !useDefaultCredentialsSetExplicitly
                    && !IsLocalFileSystemWebService(value))
                {
                    base.UseDefaultCredentials = false;
                }
                base.Url = value;
            }
        }

        public new bool UseDefaultCredentials
        {
            get { return base.UseDefaultCredentials; }
            set
            {
                base.UseDefaultCredentials = value;
                useDefaultCredentialsSetExplicitly = true;
            }
        }

        public event GetServiceRequestsByCompletedEventHandler GetServiceRequestsByCompleted;
        public event GetAllBusinessUnitCompletedEventHandler GetAllBusinessUnitCompleted;
        public event GetBusinessUnitByCompletedEventHandler GetBusinessUnitByCompleted;
        public event GetColumnsCompletedEventHandler GetColumnsCompleted;
        public event GetDetailsCompletedEventHandler GetDetailsCompleted;
        public event GetGridCompletedEventHandler GetGridCompleted;
        public event GetMapDataCompletedEventHandler GetMapDataCompleted;
        public event GetServiceRequestsWithoutAssetCompletedEventHandler GetServiceRequestsWithoutAssetCompleted;

        [SoapDocumentMethod("http://omnia.elvovia.it/GetServiceRequestsBy", RequestNamespace = "http://omnia.elvovia.it/", ResponseNamespace = "http://omnia.elvovia.it/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public DataTable GetServiceRequestsBy(string serviceRequestGroupID)
        {
            object[] results = Invoke("GetServiceRequestsBy", new object[] { serviceRequestGroupID });
            return (DataTable)results[0];
        }

        public void GetServiceRequestsByAsync(string serviceRequestGroupID)
        {
            GetServiceRequestsByAsync(serviceRequestGroupID, null);
        }

        public void GetServiceRequestsByAsync(string serviceRequestGroupID, object userState)
        {
            if (GetServiceRequestsByOperationCompleted == null)
                GetServiceRequestsByOperationCompleted = OnGetServiceRequestsByOperationCompleted;
            InvokeAsync("GetServiceRequestsBy", new object[] { serviceRequestGroupID }, GetServiceRequestsByOperationCompleted, userState);
        }

        private void OnGetServiceRequestsByOperationCompleted(object arg)
        {
            var handler = GetServiceRequestsByCompleted;
            if (handler != null)
            {
                var args = (InvokeCompletedEventArgs)arg;
                handler(this, new GetServiceRequestsByCompletedEventArgs(args.Results, args.Error, args.Cancelled, args.UserState));
            }
        }

        [SoapDocumentMethod("http://omnia.elvovia.it/GetAllBusinessUnit", RequestNamespace = "http://omnia.elvovia.it/", ResponseNamespace = "http://omnia.elvovia.it/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public DataTable GetAllBusinessUnit()
        {
            object[] results = Invoke("GetAllBusinessUnit", new object[0]);
            return (DataTable)results[0];
        }

        public void GetAllBusinessUnitAsync()
        {
            GetAllBusinessUnitAsync(null);
        }

        public void GetAllBusinessUnitAsync(object userState)
        {
            if (GetAllBusinessUnitOperationCompleted == null)
                GetAllBusinessUnitOperationCompleted = OnGetAllBusinessUnitOperationCompleted;
            InvokeAsync("GetAllBusinessUnit", new object[0], GetAllBusinessUnitOperationCompleted, userState);
        }

        private void OnGetAllBusinessUnitOperationCompleted(object arg)
        {
            var handler = GetAllBusinessUnitCompleted;
            if (handler != null)
            {
                var args = (InvokeCompletedEventArgs)arg;
                handler(this, new GetAllBusinessUnitCompletedEventArgs(args.Results, args.Error, args.Cancelled, args.UserState));
            }
        }

        [SoapDocumentMethod("http://omnia.elvovia.it/GetBusinessUnitBy", RequestNamespace = "http://omnia.elvovia.it/", ResponseNamespace = "http://omnia.elvovia.it/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public DataTable GetBusinessUnitBy(string businesUnitId)
        {
            object[] results = Invoke("GetBusinessUnitBy", new object[] { businesUnitId });
            return (DataTable)results[0];
        }

        public void GetBusinessUnitByAsync(string businesUnitId)
        {
            GetBusinessUnitByAsync(businesUnitId, null);
        }

        public void GetBusinessUnitByAsync(string businesUnitId, object userState)
        {
            if (GetBusinessUnitByOperationCompleted == null)
                GetBusinessUnitByOperationCompleted = OnGetBusinessUnitByOperationCompleted;
            InvokeAsync("GetBusinessUnitBy", new object[] { businesUnitId }, GetBusinessUnitByOperationCompleted, userState);
        }

        private void OnGetBusinessUnitByOperationCompleted(object arg)
        {
            var handler = GetBusinessUnitByCompleted;
            if (handler != null)
            {
                var args = (InvokeCompletedEventArgs)arg;
                handler(this, new GetBusinessUnitByCompletedEventArgs(args.Results, args.Error, args.Cancelled, args.UserState));
            }
        }

        [SoapDocumentMethod("http://omnia.elvovia.it/GetColumns", RequestNamespace = "http://omnia.elvovia.it/", ResponseNamespace = "http://omnia.elvovia.it/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public DataTable GetColumns(int presentationId)
        {
            object[] results = Invoke("GetColumns", new object[] { presentationId });
            return (DataTable)results[0];
        }

        public void GetColumnsAsync(int presentationId)
        {
            GetColumnsAsync(presentationId, null);
        }

        public void GetColumnsAsync(int presentationId, object userState)
        {
            if (GetColumnsOperationCompleted == null)
                GetColumnsOperationCompleted = OnGetColumnsOperationCompleted;
            InvokeAsync("GetColumns", new object[] { presentationId }, GetColumnsOperationCompleted, userState);
        }

        private void OnGetColumnsOperationCompleted(object arg)
        {
            var handler = GetColumnsCompleted;
            if (handler != null)
            {
                var args = (InvokeCompletedEventArgs)arg;
                handler(this, new GetColumnsCompletedEventArgs(args.Results, args.Error, args.Cancelled, args.UserState));
            }
        }

        [SoapDocumentMethod("http://omnia.elvovia.it/GetDetails", RequestNamespace = "http://omnia.elvovia.it/", ResponseNamespace = "http://omnia.elvovia.it/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public DataTable GetDetails(string businessUnitID, string serviceRequestId)
        {
            object[] results = Invoke("GetDetails", new object[] { businessUnitID, serviceRequestId });
            return (DataTable)results[0];
        }

        public void GetDetailsAsync(string businessUnitID, string serviceRequestId)
        {
            GetDetailsAsync(businessUnitID, serviceRequestId, null);
        }

        public void GetDetailsAsync(string businessUnitID, string serviceRequestId, object userState)
        {
            if (GetDetailsOperationCompleted == null)
                GetDetailsOperationCompleted = OnGetDetailsOperationCompleted;
            InvokeAsync("GetDetails", new object[] { businessUnitID, serviceRequestId }, GetDetailsOperationCompleted, userState);
        }

        private void OnGetDetailsOperationCompleted(object arg)
        {
            var handler = GetDetailsCompleted;
            if (handler != null)
            {
                var args = (InvokeCompletedEventArgs)arg;
                handler(this, new GetDetailsCompletedEventArgs(args.Results, args.Error, args.Cancelled, args.UserState));
            }
        }

        [SoapDocumentMethod("http://omnia.elvovia.it/GetGrid", RequestNamespace = "http://omnia.elvovia.it/", ResponseNamespace = "http://omnia.elvovia.it/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public DataTable GetGrid(int objectTypeId, int objectId, string serviceRequestId)
        {
            object[] results = Invoke("GetGrid", new object[] { objectTypeId, objectId, serviceRequestId });
            return (DataTable)results[0];
        }

        public void GetGridAsync(int objectTypeId, int objectId, string serviceRequestId)
        {
            GetGridAsync(objectTypeId, objectId, serviceRequestId, null);
        }

        public void GetGridAsync(int objectTypeId, int objectId, string serviceRequestId, object userState)
        {
            if (GetGridOperationCompleted == null)
                GetGridOperationCompleted = OnGetGridOperationCompleted;
            InvokeAsync("GetGrid", new object[] { objectTypeId, objectId, serviceRequestId }, GetGridOperationCompleted, userState);
        }

        private void OnGetGridOperationCompleted(object arg)
        {
            var handler = GetGridCompleted;
            if (handler != null)
            {
                var args = (InvokeCompletedEventArgs)arg;
                handler(this, new GetGridCompletedEventArgs(args.Results, args.Error, args.Cancelled, args.UserState));
            }
        }

        [SoapDocumentMethod("http://omnia.elvovia.it/GetMapData", RequestNamespace = "http://omnia.elvovia.it/", ResponseNamespace = "http://omnia.elvovia.it/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public DataTable GetMapData()
        {
            object[] results = Invoke("GetMapData", new object[0]);
            return (DataTable)results[0];
        }

        public void GetMapDataAsync()
        {
            GetMapDataAsync(null);
        }

        public void GetMapDataAsync(object userState)
        {
            if (GetMapDataOperationCompleted == null)
                GetMapDataOperationCompleted = OnGetMapDataOperationCompleted;
            InvokeAsync("GetMapData", new object[0], GetMapDataOperationCompleted, userState);
        }

        private void OnGetMapDataOperationCompleted(object arg)
        {
            var handler = GetMapDataCompleted;
            if (handler != null)
            {
                var args = (InvokeCompletedEventArgs)arg;
                handler(this, new GetMapDataCompletedEventArgs(args.Results, args.Error, args.Cancelled, args.UserState));
            }
        }

        [SoapDocumentMethod("http://omnia.elvovia.it/GetServiceRequestsWithoutAsset", RequestNamespace = "http://omnia.elvovia.it/", ResponseNamespace = "http://omnia.elvovia.it/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public DataTable GetServiceRequestsWithoutAsset()
        {
            object[] results = Invoke("GetServiceRequestsWithoutAsset", new object[0]);
            return (DataTable)results[0];
        }

        public void GetServiceRequestsWithoutAssetAsync()
        {
            GetServiceRequestsWithoutAssetAsync(null);
        }

        public void GetServiceRequestsWithoutAssetAsync(object userState)
        {
            if (GetServiceRequestsWithoutAssetOperationCompleted == null)
                GetServiceRequestsWithoutAssetOperationCompleted = OnGetServiceRequestsWithoutAssetOperationCompleted;
            InvokeAsync("GetServiceRequestsWithoutAsset", new object[0], GetServiceRequestsWithoutAssetOperationCompleted, userState);
        }

        private void OnGetServiceRequestsWithoutAssetOperationCompleted(object arg)
        {
            var handler = GetServiceRequestsWithoutAssetCompleted;
            if (handler != null)
            {
                var args = (InvokeCompletedEventArgs)arg;
                handler(this, new GetServiceRequestsWithoutAssetCompletedEventArgs(args.Results, args.Error, args.Cancelled, args.UserState));
            }
        }

        public new void CancelAsync(object userState)
        {
            base.CancelAsync(userState);
        }

        private bool IsLocalFileSystemWebService(string url)
        {
            if (string.IsNullOrEmpty(url))
                return false;

            Uri uri = new Uri(url);
            return uri.Port >= 1024
                && string.Compare(uri.Host, "localHost", StringComparison.OrdinalIgnoreCase) == 0;
        }
    }

    [System.CodeDom.Compiler.GeneratedCode("System.Web.Services", "4.8.4084.0")]
    [System.Diagnostics.DebuggerStepThrough]
    [DesignerCategory("code")]
    public class GetServiceRequestsByCompletedEventArgs : AsyncCompletedEventArgs
    {
        private object[] results;

        internal GetServiceRequestsByCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState)
            : base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public DataTable Result
        {
            get
            {
                RaiseExceptionIfNecessary();
                return (DataTable)results[0];
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCode("System.Web.Services", "4.8.4084.0")]
    [System.Diagnostics.DebuggerStepThrough]
    [DesignerCategory("code")]
    public class GetAllBusinessUnitCompletedEventArgs : AsyncCompletedEventArgs
    {
        private object[] results;

        internal GetAllBusinessUnitCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState)
            : base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public DataTable Result
        {
            get
            {
                RaiseExceptionIfNecessary();
                return (DataTable)results[0];
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCode("System.Web.Services", "4.8.4084.0")]
    [System.Diagnostics.DebuggerStepThrough]
    [DesignerCategory("code")]
    public class GetBusinessUnitByCompletedEventArgs : AsyncCompletedEventArgs
    {
        private object[] results;

        internal GetBusinessUnitByCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState)
            : base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public DataTable Result
        {
            get
            {
                RaiseExceptionIfNecessary();
                return (DataTable)results[0];
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCode("System.Web.Services", "4.8.4084.0")]
    [System.Diagnostics.DebuggerStepThrough]
    [DesignerCategory("code")]
    public class GetColumnsCompletedEventArgs : AsyncCompletedEventArgs
    {
        private object[] results;

        internal GetColumnsCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState)
            : base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public DataTable Result
        {
            get
            {
                RaiseExceptionIfNecessary();
                return (DataTable)results[0];
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCode("System.Web.Services", "4.8.4084.0")]
    [System.Diagnostics.DebuggerStepThrough]
    [DesignerCategory("code")]
    public class GetDetailsCompletedEventArgs : AsyncCompletedEventArgs
    {
        private object[] results;

        internal GetDetailsCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState)
            : base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public DataTable Result
        {
            get
            {
                RaiseExceptionIfNecessary();
                return (DataTable)results[0];
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCode("System.Web.Services", "4.8.4084.0")]
    [System.Diagnostics.DebuggerStepThrough]
    [DesignerCategory("code")]
    public class GetGridCompletedEventArgs : AsyncCompletedEventArgs
    {
        private object[] results;

        internal GetGridCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState)
            : base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public DataTable Result
        {
            get
            {
                RaiseExceptionIfNecessary();
                return (DataTable)results[0];
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCode("System.Web.Services", "4.8.4084.0")]
    [System.Diagnostics.DebuggerStepThrough]
    [DesignerCategory("code")]
    public class GetMapDataCompletedEventArgs : AsyncCompletedEventArgs
    {
        private object[] results;

        internal GetMapDataCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState)
            : base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public DataTable Result
        {
            get
            {
                RaiseExceptionIfNecessary();
                return (DataTable)results[0];
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCode("System.Web.Services", "4.8.4084.0")]
    [System.Diagnostics.DebuggerStepThrough]
    [DesignerCategory("code")]
    public class GetServiceRequestsWithoutAssetCompletedEventArgs : AsyncCompletedEventArgs
    {
        private object[] results;

        internal GetServiceRequestsWithoutAssetCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState)
            : base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public DataTable Result
        {
            get
            {
                RaiseExceptionIfNecessary();
                return (DataTable)results[0];
            }
        }
    }
}
