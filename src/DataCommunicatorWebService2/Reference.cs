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
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class vdc_OpenSessionRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="vdc_OpenSession", Namespace="http://www.tormedor.co.uk/", Order=0)]
        public vDC2.DataCommunicatorWebService2.vdc_OpenSessionRequestBody Body;
        
        public vdc_OpenSessionRequest() {
        }
        
        public vdc_OpenSessionRequest(vDC2.DataCommunicatorWebService2.vdc_OpenSessionRequestBody Body) {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://www.service-provider.example/")]
    public class vdc_OpenSessionRequestBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string strUsername;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string strPassword;
        
        public vdc_OpenSessionRequestBody() {
        }
        
        public vdc_OpenSessionRequestBody(string strUsername, string strPassword) {
            this.strUsername = strUsername;
            this.strPassword = strPassword;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class vdc_OpenSessionResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="vdc_OpenSessionResponse", Namespace="http://www.tormedor.co.uk/", Order=0)]
        public vDC2.DataCommunicatorWebService2.vdc_OpenSessionResponseBody Body;
        
        public vdc_OpenSessionResponse() {
        }
        
        public vdc_OpenSessionResponse(vDC2.DataCommunicatorWebService2.vdc_OpenSessionResponseBody Body) {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://www.service-provider.example/")]
    public class vdc_OpenSessionResponseBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=0)]
        public int vdc_OpenSessionResult;
        
        public vdc_OpenSessionResponseBody() {
        }
        
        public vdc_OpenSessionResponseBody(int vdc_OpenSessionResult) {
            this.vdc_OpenSessionResult = vdc_OpenSessionResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class vdc_OpenSessionExRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="vdc_OpenSessionEx", Namespace="http://www.tormedor.co.uk/", Order=0)]
        public vDC2.DataCommunicatorWebService2.vdc_OpenSessionExRequestBody Body;
        
        public vdc_OpenSessionExRequest() {
        }
        
        public vdc_OpenSessionExRequest(vDC2.DataCommunicatorWebService2.vdc_OpenSessionExRequestBody Body) {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://www.service-provider.example/")]
    public class vdc_OpenSessionExRequestBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string strUsername;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string strPassword;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=2)]
        public byte[] signature;
        
        public vdc_OpenSessionExRequestBody() {
        }
        
        public vdc_OpenSessionExRequestBody(string strUsername, string strPassword, byte[] signature) {
            this.strUsername = strUsername;
            this.strPassword = strPassword;
            this.signature = signature;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class vdc_OpenSessionExResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="vdc_OpenSessionExResponse", Namespace="http://www.tormedor.co.uk/", Order=0)]
        public vDC2.DataCommunicatorWebService2.vdc_OpenSessionExResponseBody Body;
        
        public vdc_OpenSessionExResponse() {
        }
        
        public vdc_OpenSessionExResponse(vDC2.DataCommunicatorWebService2.vdc_OpenSessionExResponseBody Body) {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://www.service-provider.example/")]
    public class vdc_OpenSessionExResponseBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=0)]
        public int vdc_OpenSessionExResult;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string strOTP;
        
        public vdc_OpenSessionExResponseBody() {
        }
        
        public vdc_OpenSessionExResponseBody(int vdc_OpenSessionExResult, string strOTP) {
            this.vdc_OpenSessionExResult = vdc_OpenSessionExResult;
            this.strOTP = strOTP;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class vdc_ConfirmSessionRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="vdc_ConfirmSession", Namespace="http://www.tormedor.co.uk/", Order=0)]
        public vDC2.DataCommunicatorWebService2.vdc_ConfirmSessionRequestBody Body;
        
        public vdc_ConfirmSessionRequest() {
        }
        
        public vdc_ConfirmSessionRequest(vDC2.DataCommunicatorWebService2.vdc_ConfirmSessionRequestBody Body) {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://www.service-provider.example/")]
    public class vdc_ConfirmSessionRequestBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=0)]
        public int iSessionHandle;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string strOTP;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=2)]
        public byte[] signature;
        
        public vdc_ConfirmSessionRequestBody() {
        }
        
        public vdc_ConfirmSessionRequestBody(int iSessionHandle, string strOTP, byte[] signature) {
            this.iSessionHandle = iSessionHandle;
            this.strOTP = strOTP;
            this.signature = signature;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class vdc_ConfirmSessionResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="vdc_ConfirmSessionResponse", Namespace="http://www.tormedor.co.uk/", Order=0)]
        public vDC2.DataCommunicatorWebService2.vdc_ConfirmSessionResponseBody Body;
        
        public vdc_ConfirmSessionResponse() {
        }
        
        public vdc_ConfirmSessionResponse(vDC2.DataCommunicatorWebService2.vdc_ConfirmSessionResponseBody Body) {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://www.service-provider.example/")]
    public class vdc_ConfirmSessionResponseBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=0)]
        public int vdc_ConfirmSessionResult;
        
        public vdc_ConfirmSessionResponseBody() {
        }
        
        public vdc_ConfirmSessionResponseBody(int vdc_ConfirmSessionResult) {
            this.vdc_ConfirmSessionResult = vdc_ConfirmSessionResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class vdc_OpenUploadFileRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="vdc_OpenUploadFile", Namespace="http://www.tormedor.co.uk/", Order=0)]
        public vDC2.DataCommunicatorWebService2.vdc_OpenUploadFileRequestBody Body;
        
        public vdc_OpenUploadFileRequest() {
        }
        
        public vdc_OpenUploadFileRequest(vDC2.DataCommunicatorWebService2.vdc_OpenUploadFileRequestBody Body) {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://www.service-provider.example/")]
    public class vdc_OpenUploadFileRequestBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=0)]
        public int iSessionHandle;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string strQuery;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=2)]
        public string strInstance;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=3)]
        public System.Guid guidFileUniqueId;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=4)]
        public long FileSize;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=5)]
        public long Uploaded;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=6)]
        public string strParam1;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=7)]
        public string strParam2;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=8)]
        public string strParam3;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=9)]
        public string strParam4;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=10)]
        public string strParam5;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=11)]
        public string strParam6;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=12)]
        public string strParam7;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=13)]
        public string strParam8;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=14)]
        public string strParam9;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=15)]
        public string strParam10;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=16)]
        public string strParam11;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=17)]
        public string strParam12;
        
        public vdc_OpenUploadFileRequestBody() {
        }
        
        public vdc_OpenUploadFileRequestBody(int iSessionHandle, string strQuery, string strInstance, System.Guid guidFileUniqueId, long FileSize, long Uploaded, string strParam1, string strParam2, string strParam3, string strParam4, string strParam5, string strParam6, string strParam7, string strParam8, string strParam9, string strParam10, string strParam11, string strParam12) {
            this.iSessionHandle = iSessionHandle;
            this.strQuery = strQuery;
            this.strInstance = strInstance;
            this.guidFileUniqueId = guidFileUniqueId;
            this.FileSize = FileSize;
            this.Uploaded = Uploaded;
            this.strParam1 = strParam1;
            this.strParam2 = strParam2;
            this.strParam3 = strParam3;
            this.strParam4 = strParam4;
            this.strParam5 = strParam5;
            this.strParam6 = strParam6;
            this.strParam7 = strParam7;
            this.strParam8 = strParam8;
            this.strParam9 = strParam9;
            this.strParam10 = strParam10;
            this.strParam11 = strParam11;
            this.strParam12 = strParam12;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class vdc_OpenUploadFileResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="vdc_OpenUploadFileResponse", Namespace="http://www.tormedor.co.uk/", Order=0)]
        public vDC2.DataCommunicatorWebService2.vdc_OpenUploadFileResponseBody Body;
        
        public vdc_OpenUploadFileResponse() {
        }
        
        public vdc_OpenUploadFileResponse(vDC2.DataCommunicatorWebService2.vdc_OpenUploadFileResponseBody Body) {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://www.service-provider.example/")]
    public class vdc_OpenUploadFileResponseBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=0)]
        public int vdc_OpenUploadFileResult;
        
        public vdc_OpenUploadFileResponseBody() {
        }
        
        public vdc_OpenUploadFileResponseBody(int vdc_OpenUploadFileResult) {
            this.vdc_OpenUploadFileResult = vdc_OpenUploadFileResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class vdc_WriteUploadFileRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="vdc_WriteUploadFile", Namespace="http://www.tormedor.co.uk/", Order=0)]
        public vDC2.DataCommunicatorWebService2.vdc_WriteUploadFileRequestBody Body;
        
        public vdc_WriteUploadFileRequest() {
        }
        
        public vdc_WriteUploadFileRequest(vDC2.DataCommunicatorWebService2.vdc_WriteUploadFileRequestBody Body) {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://www.service-provider.example/")]
    public class vdc_WriteUploadFileRequestBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=0)]
        public int iSessionHandle;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=1)]
        public int iFileHandle;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=2)]
        public byte[] strBytes;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=3)]
        public int len;
        
        public vdc_WriteUploadFileRequestBody() {
        }
        
        public vdc_WriteUploadFileRequestBody(int iSessionHandle, int iFileHandle, byte[] strBytes, int len) {
            this.iSessionHandle = iSessionHandle;
            this.iFileHandle = iFileHandle;
            this.strBytes = strBytes;
            this.len = len;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class vdc_WriteUploadFileResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="vdc_WriteUploadFileResponse", Namespace="http://www.tormedor.co.uk/", Order=0)]
        public vDC2.DataCommunicatorWebService2.vdc_WriteUploadFileResponseBody Body;
        
        public vdc_WriteUploadFileResponse() {
        }
        
        public vdc_WriteUploadFileResponse(vDC2.DataCommunicatorWebService2.vdc_WriteUploadFileResponseBody Body) {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://www.service-provider.example/")]
    public class vdc_WriteUploadFileResponseBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=0)]
        public int vdc_WriteUploadFileResult;
        
        public vdc_WriteUploadFileResponseBody() {
        }
        
        public vdc_WriteUploadFileResponseBody(int vdc_WriteUploadFileResult) {
            this.vdc_WriteUploadFileResult = vdc_WriteUploadFileResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class vdc_OpenDownloadFileRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="vdc_OpenDownloadFile", Namespace="http://www.tormedor.co.uk/", Order=0)]
        public vDC2.DataCommunicatorWebService2.vdc_OpenDownloadFileRequestBody Body;
        
        public vdc_OpenDownloadFileRequest() {
        }
        
        public vdc_OpenDownloadFileRequest(vDC2.DataCommunicatorWebService2.vdc_OpenDownloadFileRequestBody Body) {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://www.service-provider.example/")]
    public class vdc_OpenDownloadFileRequestBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=0)]
        public int iSessionHandle;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string sDownloadTemplate;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=2)]
        public string sParam1;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=3)]
        public string sParam2;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=4)]
        public string sParam3;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=5)]
        public string sParam4;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=6)]
        public string sParam5;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=7)]
        public string sParam6;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=8)]
        public string sParam7;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=9)]
        public string sParam8;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=10)]
        public string sParam9;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=11)]
        public string sParam10;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=12)]
        public string sParam11;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=13)]
        public string sParam12;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=14)]
        public string sFileType;
        
        public vdc_OpenDownloadFileRequestBody() {
        }
        
        public vdc_OpenDownloadFileRequestBody(int iSessionHandle, string sDownloadTemplate, string sParam1, string sParam2, string sParam3, string sParam4, string sParam5, string sParam6, string sParam7, string sParam8, string sParam9, string sParam10, string sParam11, string sParam12, string sFileType) {
            this.iSessionHandle = iSessionHandle;
            this.sDownloadTemplate = sDownloadTemplate;
            this.sParam1 = sParam1;
            this.sParam2 = sParam2;
            this.sParam3 = sParam3;
            this.sParam4 = sParam4;
            this.sParam5 = sParam5;
            this.sParam6 = sParam6;
            this.sParam7 = sParam7;
            this.sParam8 = sParam8;
            this.sParam9 = sParam9;
            this.sParam10 = sParam10;
            this.sParam11 = sParam11;
            this.sParam12 = sParam12;
            this.sFileType = sFileType;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class vdc_OpenDownloadFileResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="vdc_OpenDownloadFileResponse", Namespace="http://www.tormedor.co.uk/", Order=0)]
        public vDC2.DataCommunicatorWebService2.vdc_OpenDownloadFileResponseBody Body;
        
        public vdc_OpenDownloadFileResponse() {
        }
        
        public vdc_OpenDownloadFileResponse(vDC2.DataCommunicatorWebService2.vdc_OpenDownloadFileResponseBody Body) {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://www.service-provider.example/")]
    public class vdc_OpenDownloadFileResponseBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=0)]
        public int vdc_OpenDownloadFileResult;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=1)]
        public long lFileSize;
        
        public vdc_OpenDownloadFileResponseBody() {
        }
        
        public vdc_OpenDownloadFileResponseBody(int vdc_OpenDownloadFileResult, long lFileSize) {
            this.vdc_OpenDownloadFileResult = vdc_OpenDownloadFileResult;
            this.lFileSize = lFileSize;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class vdc_ReadDownloadFileRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="vdc_ReadDownloadFile", Namespace="http://www.tormedor.co.uk/", Order=0)]
        public vDC2.DataCommunicatorWebService2.vdc_ReadDownloadFileRequestBody Body;
        
        public vdc_ReadDownloadFileRequest() {
        }
        
        public vdc_ReadDownloadFileRequest(vDC2.DataCommunicatorWebService2.vdc_ReadDownloadFileRequestBody Body) {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://www.service-provider.example/")]
    public class vdc_ReadDownloadFileRequestBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=0)]
        public int iSessionHandle;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=1)]
        public int iFileHandle;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=2)]
        public int iBytesToRead;
        
        public vdc_ReadDownloadFileRequestBody() {
        }
        
        public vdc_ReadDownloadFileRequestBody(int iSessionHandle, int iFileHandle, int iBytesToRead) {
            this.iSessionHandle = iSessionHandle;
            this.iFileHandle = iFileHandle;
            this.iBytesToRead = iBytesToRead;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class vdc_ReadDownloadFileResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="vdc_ReadDownloadFileResponse", Namespace="http://www.tormedor.co.uk/", Order=0)]
        public vDC2.DataCommunicatorWebService2.vdc_ReadDownloadFileResponseBody Body;
        
        public vdc_ReadDownloadFileResponse() {
        }
        
        public vdc_ReadDownloadFileResponse(vDC2.DataCommunicatorWebService2.vdc_ReadDownloadFileResponseBody Body) {
            this.Body = Body;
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
