namespace vDC2.DataCommunicatorWebService2 {
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://www.service-provider.example/")]
    public class vdc_ReadDownloadFileResponseBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=0)]
        public int vdc_ReadDownloadFileResult;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public byte[] binReadBuffer;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=2)]
        public int iBytesRead;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=3)]
        public int iEOF;
        
        public vdc_ReadDownloadFileResponseBody() {
        }
        
        public vdc_ReadDownloadFileResponseBody(int vdc_ReadDownloadFileResult, byte[] binReadBuffer, int iBytesRead, int iEOF) {
            this.vdc_ReadDownloadFileResult = vdc_ReadDownloadFileResult;
            this.binReadBuffer = binReadBuffer;
            this.iBytesRead = iBytesRead;
            this.iEOF = iEOF;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class DataCommunicatorWebService2SoapClient : System.ServiceModel.ClientBase<vDC2.DataCommunicatorWebService2.DataCommunicatorWebService2Soap>, vDC2.DataCommunicatorWebService2.DataCommunicatorWebService2Soap {
        
        public DataCommunicatorWebService2SoapClient() {
        }
        
        public DataCommunicatorWebService2SoapClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public DataCommunicatorWebService2SoapClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public DataCommunicatorWebService2SoapClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public DataCommunicatorWebService2SoapClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        vDC2.DataCommunicatorWebService2.vdc_OpenSessionResponse vDC2.DataCommunicatorWebService2.DataCommunicatorWebService2Soap.vdc_OpenSession(vDC2.DataCommunicatorWebService2.vdc_OpenSessionRequest request) {
            return base.Channel.vdc_OpenSession(request);
        }
        
        public int vdc_OpenSession(string strUsername, string strPassword) {
            vDC2.DataCommunicatorWebService2.vdc_OpenSessionRequest inValue = new vDC2.DataCommunicatorWebService2.vdc_OpenSessionRequest();
            inValue.Body = new vDC2.DataCommunicatorWebService2.vdc_OpenSessionRequestBody();
            inValue.Body.strUsername = strUsername;
            inValue.Body.strPassword = strPassword;
            vDC2.DataCommunicatorWebService2.vdc_OpenSessionResponse retVal = ((vDC2.DataCommunicatorWebService2.DataCommunicatorWebService2Soap)(this)).vdc_OpenSession(inValue);
            return retVal.Body.vdc_OpenSessionResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<vDC2.DataCommunicatorWebService2.vdc_OpenSessionResponse> vDC2.DataCommunicatorWebService2.DataCommunicatorWebService2Soap.vdc_OpenSessionAsync(vDC2.DataCommunicatorWebService2.vdc_OpenSessionRequest request) {
            return base.Channel.vdc_OpenSessionAsync(request);
        }
        
        public System.Threading.Tasks.Task<vDC2.DataCommunicatorWebService2.vdc_OpenSessionResponse> vdc_OpenSessionAsync(string strUsername, string strPassword) {
            vDC2.DataCommunicatorWebService2.vdc_OpenSessionRequest inValue = new vDC2.DataCommunicatorWebService2.vdc_OpenSessionRequest();
            inValue.Body = new vDC2.DataCommunicatorWebService2.vdc_OpenSessionRequestBody();
            inValue.Body.strUsername = strUsername;
            inValue.Body.strPassword = strPassword;
            return ((vDC2.DataCommunicatorWebService2.DataCommunicatorWebService2Soap)(this)).vdc_OpenSessionAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        vDC2.DataCommunicatorWebService2.vdc_OpenSessionExResponse vDC2.DataCommunicatorWebService2.DataCommunicatorWebService2Soap.vdc_OpenSessionEx(vDC2.DataCommunicatorWebService2.vdc_OpenSessionExRequest request) {
            return base.Channel.vdc_OpenSessionEx(request);
        }
        
        public int vdc_OpenSessionEx(string strUsername, string strPassword, byte[] signature, out string strOTP) {
            vDC2.DataCommunicatorWebService2.vdc_OpenSessionExRequest inValue = new vDC2.DataCommunicatorWebService2.vdc_OpenSessionExRequest();
            inValue.Body = new vDC2.DataCommunicatorWebService2.vdc_OpenSessionExRequestBody();
            inValue.Body.strUsername = strUsername;
            inValue.Body.strPassword = strPassword;
            inValue.Body.signature = signature;
            vDC2.DataCommunicatorWebService2.vdc_OpenSessionExResponse retVal = ((vDC2.DataCommunicatorWebService2.DataCommunicatorWebService2Soap)(this)).vdc_OpenSessionEx(inValue);
            strOTP = retVal.Body.strOTP;
            return retVal.Body.vdc_OpenSessionExResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<vDC2.DataCommunicatorWebService2.vdc_OpenSessionExResponse> vDC2.DataCommunicatorWebService2.DataCommunicatorWebService2Soap.vdc_OpenSessionExAsync(vDC2.DataCommunicatorWebService2.vdc_OpenSessionExRequest request) {
            return base.Channel.vdc_OpenSessionExAsync(request);
        }
        
        public System.Threading.Tasks.Task<vDC2.DataCommunicatorWebService2.vdc_OpenSessionExResponse> vdc_OpenSessionExAsync(string strUsername, string strPassword, byte[] signature) {
            vDC2.DataCommunicatorWebService2.vdc_OpenSessionExRequest inValue = new vDC2.DataCommunicatorWebService2.vdc_OpenSessionExRequest();
            inValue.Body = new vDC2.DataCommunicatorWebService2.vdc_OpenSessionExRequestBody();
            inValue.Body.strUsername = strUsername;
            inValue.Body.strPassword = strPassword;
            inValue.Body.signature = signature;
            return ((vDC2.DataCommunicatorWebService2.DataCommunicatorWebService2Soap)(this)).vdc_OpenSessionExAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        vDC2.DataCommunicatorWebService2.vdc_ConfirmSessionResponse vDC2.DataCommunicatorWebService2.DataCommunicatorWebService2Soap.vdc_ConfirmSession(vDC2.DataCommunicatorWebService2.vdc_ConfirmSessionRequest request) {
            return base.Channel.vdc_ConfirmSession(request);
        }
        
        public int vdc_ConfirmSession(int iSessionHandle, string strOTP, byte[] signature) {
            vDC2.DataCommunicatorWebService2.vdc_ConfirmSessionRequest inValue = new vDC2.DataCommunicatorWebService2.vdc_ConfirmSessionRequest();
            inValue.Body = new vDC2.DataCommunicatorWebService2.vdc_ConfirmSessionRequestBody();
            inValue.Body.iSessionHandle = iSessionHandle;
            inValue.Body.strOTP = strOTP;
            inValue.Body.signature = signature;
            vDC2.DataCommunicatorWebService2.vdc_ConfirmSessionResponse retVal = ((vDC2.DataCommunicatorWebService2.DataCommunicatorWebService2Soap)(this)).vdc_ConfirmSession(inValue);
            return retVal.Body.vdc_ConfirmSessionResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<vDC2.DataCommunicatorWebService2.vdc_ConfirmSessionResponse> vDC2.DataCommunicatorWebService2.DataCommunicatorWebService2Soap.vdc_ConfirmSessionAsync(vDC2.DataCommunicatorWebService2.vdc_ConfirmSessionRequest request) {
            return base.Channel.vdc_ConfirmSessionAsync(request);
        }
        
        public System.Threading.Tasks.Task<vDC2.DataCommunicatorWebService2.vdc_ConfirmSessionResponse> vdc_ConfirmSessionAsync(int iSessionHandle, string strOTP, byte[] signature) {
            vDC2.DataCommunicatorWebService2.vdc_ConfirmSessionRequest inValue = new vDC2.DataCommunicatorWebService2.vdc_ConfirmSessionRequest();
            inValue.Body = new vDC2.DataCommunicatorWebService2.vdc_ConfirmSessionRequestBody();
            inValue.Body.iSessionHandle = iSessionHandle;
            inValue.Body.strOTP = strOTP;
            inValue.Body.signature = signature;
            return ((vDC2.DataCommunicatorWebService2.DataCommunicatorWebService2Soap)(this)).vdc_ConfirmSessionAsync(inValue);
        }
        
        public int vdc_CloseSession(int iSessionHandle) {
            return base.Channel.vdc_CloseSession(iSessionHandle);
        }
        
        public System.Threading.Tasks.Task<int> vdc_CloseSessionAsync(int iSessionHandle) {
            return base.Channel.vdc_CloseSessionAsync(iSessionHandle);
        }
        
        public long vdc_QueryFilePosition(int iSessionHandle, System.Guid FileUniqueId) {
            return base.Channel.vdc_QueryFilePosition(iSessionHandle, FileUniqueId);
        }
        
        public System.Threading.Tasks.Task<long> vdc_QueryFilePositionAsync(int iSessionHandle, System.Guid FileUniqueId) {
            return base.Channel.vdc_QueryFilePositionAsync(iSessionHandle, FileUniqueId);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        vDC2.DataCommunicatorWebService2.vdc_OpenUploadFileResponse vDC2.DataCommunicatorWebService2.DataCommunicatorWebService2Soap.vdc_OpenUploadFile(vDC2.DataCommunicatorWebService2.vdc_OpenUploadFileRequest request) {
            return base.Channel.vdc_OpenUploadFile(request);
        }
        
        public int vdc_OpenUploadFile(int iSessionHandle, string strQuery, string strInstance, System.Guid guidFileUniqueId, long FileSize, long Uploaded, string strParam1, string strParam2, string strParam3, string strParam4, string strParam5, string strParam6, string strParam7, string strParam8, string strParam9, string strParam10, string strParam11, string strParam12) {
            vDC2.DataCommunicatorWebService2.vdc_OpenUploadFileRequest inValue = new vDC2.DataCommunicatorWebService2.vdc_OpenUploadFileRequest();
            inValue.Body = new vDC2.DataCommunicatorWebService2.vdc_OpenUploadFileRequestBody();
            inValue.Body.iSessionHandle = iSessionHandle;
            inValue.Body.strQuery = strQuery;
            inValue.Body.strInstance = strInstance;
            inValue.Body.guidFileUniqueId = guidFileUniqueId;
            inValue.Body.FileSize = FileSize;
            inValue.Body.Uploaded = Uploaded;
            inValue.Body.strParam1 = strParam1;
            inValue.Body.strParam2 = strParam2;
            inValue.Body.strParam3 = strParam3;
            inValue.Body.strParam4 = strParam4;
            inValue.Body.strParam5 = strParam5;
            inValue.Body.strParam6 = strParam6;
            inValue.Body.strParam7 = strParam7;
            inValue.Body.strParam8 = strParam8;
            inValue.Body.strParam9 = strParam9;
            inValue.Body.strParam10 = strParam10;
            inValue.Body.strParam11 = strParam11;
            inValue.Body.strParam12 = strParam12;
            vDC2.DataCommunicatorWebService2.vdc_OpenUploadFileResponse retVal = ((vDC2.DataCommunicatorWebService2.DataCommunicatorWebService2Soap)(this)).vdc_OpenUploadFile(inValue);
            return retVal.Body.vdc_OpenUploadFileResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<vDC2.DataCommunicatorWebService2.vdc_OpenUploadFileResponse> vDC2.DataCommunicatorWebService2.DataCommunicatorWebService2Soap.vdc_OpenUploadFileAsync(vDC2.DataCommunicatorWebService2.vdc_OpenUploadFileRequest request) {
            return base.Channel.vdc_OpenUploadFileAsync(request);
        }
        
        public System.Threading.Tasks.Task<vDC2.DataCommunicatorWebService2.vdc_OpenUploadFileResponse> vdc_OpenUploadFileAsync(int iSessionHandle, string strQuery, string strInstance, System.Guid guidFileUniqueId, long FileSize, long Uploaded, string strParam1, string strParam2, string strParam3, string strParam4, string strParam5, string strParam6, string strParam7, string strParam8, string strParam9, string strParam10, string strParam11, string strParam12) {
            vDC2.DataCommunicatorWebService2.vdc_OpenUploadFileRequest inValue = new vDC2.DataCommunicatorWebService2.vdc_OpenUploadFileRequest();
            inValue.Body = new vDC2.DataCommunicatorWebService2.vdc_OpenUploadFileRequestBody();
            inValue.Body.iSessionHandle = iSessionHandle;
            inValue.Body.strQuery = strQuery;
            inValue.Body.strInstance = strInstance;
            inValue.Body.guidFileUniqueId = guidFileUniqueId;
            inValue.Body.FileSize = FileSize;
            inValue.Body.Uploaded = Uploaded;
            inValue.Body.strParam1 = strParam1;
            inValue.Body.strParam2 = strParam2;
            inValue.Body.strParam3 = strParam3;
            inValue.Body.strParam4 = strParam4;
            inValue.Body.strParam5 = strParam5;
            inValue.Body.strParam6 = strParam6;
            inValue.Body.strParam7 = strParam7;
            inValue.Body.strParam8 = strParam8;
            inValue.Body.strParam9 = strParam9;
            inValue.Body.strParam10 = strParam10;
            inValue.Body.strParam11 = strParam11;
            inValue.Body.strParam12 = strParam12;
            return ((vDC2.DataCommunicatorWebService2.DataCommunicatorWebService2Soap)(this)).vdc_OpenUploadFileAsync(inValue);
        }
        
        public int vdc_CloseUploadFile(int iSessionHandle, int iFileHandle) {
            return base.Channel.vdc_CloseUploadFile(iSessionHandle, iFileHandle);
        }
        
        public System.Threading.Tasks.Task<int> vdc_CloseUploadFileAsync(int iSessionHandle, int iFileHandle) {
            return base.Channel.vdc_CloseUploadFileAsync(iSessionHandle, iFileHandle);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        vDC2.DataCommunicatorWebService2.vdc_WriteUploadFileResponse vDC2.DataCommunicatorWebService2.DataCommunicatorWebService2Soap.vdc_WriteUploadFile(vDC2.DataCommunicatorWebService2.vdc_WriteUploadFileRequest request) {
            return base.Channel.vdc_WriteUploadFile(request);
        }
        
        public int vdc_WriteUploadFile(int iSessionHandle, int iFileHandle, byte[] strBytes, int len) {
            vDC2.DataCommunicatorWebService2.vdc_WriteUploadFileRequest inValue = new vDC2.DataCommunicatorWebService2.vdc_WriteUploadFileRequest();
            inValue.Body = new vDC2.DataCommunicatorWebService2.vdc_WriteUploadFileRequestBody();
            inValue.Body.iSessionHandle = iSessionHandle;
            inValue.Body.iFileHandle = iFileHandle;
            inValue.Body.strBytes = strBytes;
            inValue.Body.len = len;
            vDC2.DataCommunicatorWebService2.vdc_WriteUploadFileResponse retVal = ((vDC2.DataCommunicatorWebService2.DataCommunicatorWebService2Soap)(this)).vdc_WriteUploadFile(inValue);
            return retVal.Body.vdc_WriteUploadFileResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<vDC2.DataCommunicatorWebService2.vdc_WriteUploadFileResponse> vDC2.DataCommunicatorWebService2.DataCommunicatorWebService2Soap.vdc_WriteUploadFileAsync(vDC2.DataCommunicatorWebService2.vdc_WriteUploadFileRequest request) {
            return base.Channel.vdc_WriteUploadFileAsync(request);
        }
        
        public System.Threading.Tasks.Task<vDC2.DataCommunicatorWebService2.vdc_WriteUploadFileResponse> vdc_WriteUploadFileAsync(int iSessionHandle, int iFileHandle, byte[] strBytes, int len) {
            vDC2.DataCommunicatorWebService2.vdc_WriteUploadFileRequest inValue = new vDC2.DataCommunicatorWebService2.vdc_WriteUploadFileRequest();
            inValue.Body = new vDC2.DataCommunicatorWebService2.vdc_WriteUploadFileRequestBody();
            inValue.Body.iSessionHandle = iSessionHandle;
            inValue.Body.iFileHandle = iFileHandle;
            inValue.Body.strBytes = strBytes;
            inValue.Body.len = len;
            return ((vDC2.DataCommunicatorWebService2.DataCommunicatorWebService2Soap)(this)).vdc_WriteUploadFileAsync(inValue);
        }
        
        public int vdc_GetVersion() {
            return base.Channel.vdc_GetVersion();
        }
        
        public System.Threading.Tasks.Task<int> vdc_GetVersionAsync() {
            return base.Channel.vdc_GetVersionAsync();
        }
        
        public int vdc_GetRequireClientConfigCheck() {
            return base.Channel.vdc_GetRequireClientConfigCheck();
        }
        
        public System.Threading.Tasks.Task<int> vdc_GetRequireClientConfigCheckAsync() {
            return base.Channel.vdc_GetRequireClientConfigCheckAsync();
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        vDC2.DataCommunicatorWebService2.vdc_OpenDownloadFileResponse vDC2.DataCommunicatorWebService2.DataCommunicatorWebService2Soap.vdc_OpenDownloadFile(vDC2.DataCommunicatorWebService2.vdc_OpenDownloadFileRequest request) {
            return base.Channel.vdc_OpenDownloadFile(request);
        }
        
        public int vdc_OpenDownloadFile(int iSessionHandle, string sDownloadTemplate, string sParam1, string sParam2, string sParam3, string sParam4, string sParam5, string sParam6, string sParam7, string sParam8, string sParam9, string sParam10, string sParam11, string sParam12, string sFileType, out long lFileSize) {
            vDC2.DataCommunicatorWebService2.vdc_OpenDownloadFileRequest inValue = new vDC2.DataCommunicatorWebService2.vdc_OpenDownloadFileRequest();
            inValue.Body = new vDC2.DataCommunicatorWebService2.vdc_OpenDownloadFileRequestBody();
            inValue.Body.iSessionHandle = iSessionHandle;
            inValue.Body.sDownloadTemplate = sDownloadTemplate;
            inValue.Body.sParam1 = sParam1;
            inValue.Body.sParam2 = sParam2;
            inValue.Body.sParam3 = sParam3;
            inValue.Body.sParam4 = sParam4;
            inValue.Body.sParam5 = sParam5;
            inValue.Body.sParam6 = sParam6;
            inValue.Body.sParam7 = sParam7;
            inValue.Body.sParam8 = sParam8;
            inValue.Body.sParam9 = sParam9;
            inValue.Body.sParam10 = sParam10;
            inValue.Body.sParam11 = sParam11;
            inValue.Body.sParam12 = sParam12;
            inValue.Body.sFileType = sFileType;
            vDC2.DataCommunicatorWebService2.vdc_OpenDownloadFileResponse retVal = ((vDC2.DataCommunicatorWebService2.DataCommunicatorWebService2Soap)(this)).vdc_OpenDownloadFile(inValue);
            lFileSize = retVal.Body.lFileSize;
            return retVal.Body.vdc_OpenDownloadFileResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<vDC2.DataCommunicatorWebService2.vdc_OpenDownloadFileResponse> vDC2.DataCommunicatorWebService2.DataCommunicatorWebService2Soap.vdc_OpenDownloadFileAsync(vDC2.DataCommunicatorWebService2.vdc_OpenDownloadFileRequest request) {
            return base.Channel.vdc_OpenDownloadFileAsync(request);
        }
        
        public System.Threading.Tasks.Task<vDC2.DataCommunicatorWebService2.vdc_OpenDownloadFileResponse> vdc_OpenDownloadFileAsync(int iSessionHandle, string sDownloadTemplate, string sParam1, string sParam2, string sParam3, string sParam4, string sParam5, string sParam6, string sParam7, string sParam8, string sParam9, string sParam10, string sParam11, string sParam12, string sFileType) {
            vDC2.DataCommunicatorWebService2.vdc_OpenDownloadFileRequest inValue = new vDC2.DataCommunicatorWebService2.vdc_OpenDownloadFileRequest();
            inValue.Body = new vDC2.DataCommunicatorWebService2.vdc_OpenDownloadFileRequestBody();
            inValue.Body.iSessionHandle = iSessionHandle;
            inValue.Body.sDownloadTemplate = sDownloadTemplate;
            inValue.Body.sParam1 = sParam1;
            inValue.Body.sParam2 = sParam2;
            inValue.Body.sParam3 = sParam3;
            inValue.Body.sParam4 = sParam4;
            inValue.Body.sParam5 = sParam5;
            inValue.Body.sParam6 = sParam6;
            inValue.Body.sParam7 = sParam7;
            inValue.Body.sParam8 = sParam8;
            inValue.Body.sParam9 = sParam9;
            inValue.Body.sParam10 = sParam10;
            inValue.Body.sParam11 = sParam11;
            inValue.Body.sParam12 = sParam12;
            inValue.Body.sFileType = sFileType;
            return ((vDC2.DataCommunicatorWebService2.DataCommunicatorWebService2Soap)(this)).vdc_OpenDownloadFileAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        vDC2.DataCommunicatorWebService2.vdc_ReadDownloadFileResponse vDC2.DataCommunicatorWebService2.DataCommunicatorWebService2Soap.vdc_ReadDownloadFile(vDC2.DataCommunicatorWebService2.vdc_ReadDownloadFileRequest request) {
            return base.Channel.vdc_ReadDownloadFile(request);
        }
        
        public int vdc_ReadDownloadFile(int iSessionHandle, int iFileHandle, int iBytesToRead, out byte[] binReadBuffer, out int iBytesRead, out int iEOF) {
            vDC2.DataCommunicatorWebService2.vdc_ReadDownloadFileRequest inValue = new vDC2.DataCommunicatorWebService2.vdc_ReadDownloadFileRequest();
            inValue.Body = new vDC2.DataCommunicatorWebService2.vdc_ReadDownloadFileRequestBody();
            inValue.Body.iSessionHandle = iSessionHandle;
            inValue.Body.iFileHandle = iFileHandle;
            inValue.Body.iBytesToRead = iBytesToRead;
            vDC2.DataCommunicatorWebService2.vdc_ReadDownloadFileResponse retVal = ((vDC2.DataCommunicatorWebService2.DataCommunicatorWebService2Soap)(this)).vdc_ReadDownloadFile(inValue);
            binReadBuffer = retVal.Body.binReadBuffer;
            iBytesRead = retVal.Body.iBytesRead;
            iEOF = retVal.Body.iEOF;
            return retVal.Body.vdc_ReadDownloadFileResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<vDC2.DataCommunicatorWebService2.vdc_ReadDownloadFileResponse> vDC2.DataCommunicatorWebService2.DataCommunicatorWebService2Soap.vdc_ReadDownloadFileAsync(vDC2.DataCommunicatorWebService2.vdc_ReadDownloadFileRequest request) {
            return base.Channel.vdc_ReadDownloadFileAsync(request);
        }
        
        public System.Threading.Tasks.Task<vDC2.DataCommunicatorWebService2.vdc_ReadDownloadFileResponse> vdc_ReadDownloadFileAsync(int iSessionHandle, int iFileHandle, int iBytesToRead) {
            vDC2.DataCommunicatorWebService2.vdc_ReadDownloadFileRequest inValue = new vDC2.DataCommunicatorWebService2.vdc_ReadDownloadFileRequest();
            inValue.Body = new vDC2.DataCommunicatorWebService2.vdc_ReadDownloadFileRequestBody();
            inValue.Body.iSessionHandle = iSessionHandle;
            inValue.Body.iFileHandle = iFileHandle;
            inValue.Body.iBytesToRead = iBytesToRead;
            return ((vDC2.DataCommunicatorWebService2.DataCommunicatorWebService2Soap)(this)).vdc_ReadDownloadFileAsync(inValue);
        }
        
        public int vdc_CloseDownloadFile(int iSessionHandle, int iFileHandle) {
            return base.Channel.vdc_CloseDownloadFile(iSessionHandle, iFileHandle);
        }
        
        public System.Threading.Tasks.Task<int> vdc_CloseDownloadFileAsync(int iSessionHandle, int iFileHandle) {
            return base.Channel.vdc_CloseDownloadFileAsync(iSessionHandle, iFileHandle);
        }
    }
}
