namespace SelneRia.UI
{
    /// <summary>
    /// The code of a website interface's reply (CustomResponse.Code), as its number on the wire.
    /// </summary>
    public enum ResponseCode
    {
        Success = 0,
        ErrorParameters = 1,
        BadResponseData = 2,
        NoResult = 3,
        AccessDenied = 4,
        NoMemberPackageError = 5,
        AccountInProcessing = 6,
        PendingFor2ndAccount = 7,
        PasswordExpiry = 8,
        RuntimeDBError = 9,
    }
}
