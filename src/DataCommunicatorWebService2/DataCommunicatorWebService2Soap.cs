namespace vDC2.DataCommunicatorWebService2 {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://www.tormedor.co.uk/", ConfigurationName="DataCommunicatorWebService2.DataCommunicatorWebService2Soap")]
    public interface DataCommunicatorWebService2Soap {
        
        // NOTE: Use System.ServiceModel.FaultException<T> to indicate faults in both
        // synchronous and asynchronous operation contracts. Use System.ServiceModel.FaultException
        // for faults without details.
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.tormedor.co.uk/vdc_OpenSession", ReplyAction="*")]
        vDC2.DataCommunicatorWebService2.vdc_OpenSessionResponse vdc_OpenSession(vDC2.DataCommunicatorWebService2.vdc_OpenSessionRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.tormedor.co.uk/vdc_OpenSession", ReplyAction="*")]
        System.Threading.Tasks.Task<vDC2.DataCommunicatorWebService2.vdc_OpenSessionResponse> vdc_OpenSessionAsync(vDC2.DataCommunicatorWebService2.vdc_OpenSessionRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.tormedor.co.uk/vdc_OpenSessionEx", ReplyAction="*")]
        vDC2.DataCommunicatorWebService2.vdc_OpenSessionExResponse vdc_OpenSessionEx(vDC2.DataCommunicatorWebService2.vdc_OpenSessionExRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.tormedor.co.uk/vdc_OpenSessionEx", ReplyAction="*")]
        System.Threading.Tasks.Task<vDC2.DataCommunicatorWebService2.vdc_OpenSessionExResponse> vdc_OpenSessionExAsync(vDC2.DataCommunicatorWebService2.vdc_OpenSessionExRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.tormedor.co.uk/vdc_ConfirmSession", ReplyAction="*")]
        vDC2.DataCommunicatorWebService2.vdc_ConfirmSessionResponse vdc_ConfirmSession(vDC2.DataCommunicatorWebService2.vdc_ConfirmSessionRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.tormedor.co.uk/vdc_ConfirmSession", ReplyAction="*")]
        System.Threading.Tasks.Task<vDC2.DataCommunicatorWebService2.vdc_ConfirmSessionResponse> vdc_ConfirmSessionAsync(vDC2.DataCommunicatorWebService2.vdc_ConfirmSessionRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.tormedor.co.uk/vdc_CloseSession", ReplyAction="*")]
        int vdc_CloseSession(int iSessionHandle);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.tormedor.co.uk/vdc_CloseSession", ReplyAction="*")]
        System.Threading.Tasks.Task<int> vdc_CloseSessionAsync(int iSessionHandle);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.tormedor.co.uk/vdc_QueryFilePosition", ReplyAction="*")]
        long vdc_QueryFilePosition(int iSessionHandle, System.Guid FileUniqueId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.tormedor.co.uk/vdc_QueryFilePosition", ReplyAction="*")]
        System.Threading.Tasks.Task<long> vdc_QueryFilePositionAsync(int iSessionHandle, System.Guid FileUniqueId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.tormedor.co.uk/vdc_OpenUploadFile", ReplyAction="*")]
        vDC2.DataCommunicatorWebService2.vdc_OpenUploadFileResponse vdc_OpenUploadFile(vDC2.DataCommunicatorWebService2.vdc_OpenUploadFileRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.tormedor.co.uk/vdc_OpenUploadFile", ReplyAction="*")]
        System.Threading.Tasks.Task<vDC2.DataCommunicatorWebService2.vdc_OpenUploadFileResponse> vdc_OpenUploadFileAsync(vDC2.DataCommunicatorWebService2.vdc_OpenUploadFileRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.tormedor.co.uk/vdc_CloseUploadFile", ReplyAction="*")]
        int vdc_CloseUploadFile(int iSessionHandle, int iFileHandle);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.tormedor.co.uk/vdc_CloseUploadFile", ReplyAction="*")]
        System.Threading.Tasks.Task<int> vdc_CloseUploadFileAsync(int iSessionHandle, int iFileHandle);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.tormedor.co.uk/vdc_WriteUploadFile", ReplyAction="*")]
        vDC2.DataCommunicatorWebService2.vdc_WriteUploadFileResponse vdc_WriteUploadFile(vDC2.DataCommunicatorWebService2.vdc_WriteUploadFileRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.tormedor.co.uk/vdc_WriteUploadFile", ReplyAction="*")]
        System.Threading.Tasks.Task<vDC2.DataCommunicatorWebService2.vdc_WriteUploadFileResponse> vdc_WriteUploadFileAsync(vDC2.DataCommunicatorWebService2.vdc_WriteUploadFileRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.tormedor.co.uk/vdc_GetVersion", ReplyAction="*")]
        int vdc_GetVersion();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.tormedor.co.uk/vdc_GetVersion", ReplyAction="*")]
        System.Threading.Tasks.Task<int> vdc_GetVersionAsync();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.tormedor.co.uk/vdc_GetRequireClientConfigCheck", ReplyAction="*")]
        int vdc_GetRequireClientConfigCheck();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.tormedor.co.uk/vdc_GetRequireClientConfigCheck", ReplyAction="*")]
        System.Threading.Tasks.Task<int> vdc_GetRequireClientConfigCheckAsync();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.tormedor.co.uk/vdc_OpenDownloadFile", ReplyAction="*")]
        vDC2.DataCommunicatorWebService2.vdc_OpenDownloadFileResponse vdc_OpenDownloadFile(vDC2.DataCommunicatorWebService2.vdc_OpenDownloadFileRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.tormedor.co.uk/vdc_OpenDownloadFile", ReplyAction="*")]
        System.Threading.Tasks.Task<vDC2.DataCommunicatorWebService2.vdc_OpenDownloadFileResponse> vdc_OpenDownloadFileAsync(vDC2.DataCommunicatorWebService2.vdc_OpenDownloadFileRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.tormedor.co.uk/vdc_ReadDownloadFile", ReplyAction="*")]
        vDC2.DataCommunicatorWebService2.vdc_ReadDownloadFileResponse vdc_ReadDownloadFile(vDC2.DataCommunicatorWebService2.vdc_ReadDownloadFileRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.tormedor.co.uk/vdc_ReadDownloadFile", ReplyAction="*")]
        System.Threading.Tasks.Task<vDC2.DataCommunicatorWebService2.vdc_ReadDownloadFileResponse> vdc_ReadDownloadFileAsync(vDC2.DataCommunicatorWebService2.vdc_ReadDownloadFileRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.tormedor.co.uk/vdc_CloseDownloadFile", ReplyAction="*")]
        int vdc_CloseDownloadFile(int iSessionHandle, int iFileHandle);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.tormedor.co.uk/vdc_CloseDownloadFile", ReplyAction="*")]
        System.Threading.Tasks.Task<int> vdc_CloseDownloadFileAsync(int iSessionHandle, int iFileHandle);
    }
}
