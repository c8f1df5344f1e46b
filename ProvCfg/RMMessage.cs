using System;
using System.IO;
using System.Resources;

namespace ProvCfg
{
    /// <summary>
    /// Message texts of ProvCfg. The Windows message module that the constructor names can't be
    /// loaded here, so its texts ship as string resources of the same name (3parvss_msg.resx),
    /// keyed by MessageID member name, with {0} where an argument goes.
    /// </summary>
    class RMMessage
    {
        public enum MessageID
        {
            ProvCfgErrorAccessRegistry,
            ProvCfgErrorCannotRemoveDefault,
            ProvCfgErrorCreateInservPwFile,
            ProvCfgErrorDecryptBlobMissingFile,
            ProvCfgErrorInserv12DRSQNA,
            ProvCfgErrorInservNameNotValid,
            ProvCfgErrorInvalidInservSSLSetting,
            ProvCfgErrorInvalidPasswd,
            ProvCfgErrorNameEmpty,
            ProvCfgErrorNoInServList,
            ProvCfgErrorPassCodeEmpty,
            ProvCfgErrorPicklePWFileException,
            ProvCfgErrorRcopyNotLicensed,
            ProvCfgErrorSSlCertificateVerification,
            ProvCfgInformDisableSSL,
            ProvCfgInformEnableSSL,
            ProvCfgInformInservAdded,
            ProvCfgInformInservRemoved,
            ProvCfgInformModifyDefaultInserv,
            ProvCfgInformRestartService,
            ProvCfgWarningInservConnect,
            ProviderVSSErrorDecryptInservPassword
        }

        private ResourceManager rmMessages;

        public RMMessage(string sModuleName)
        {
            rmMessages = new ResourceManager(Path.GetFileNameWithoutExtension(sModuleName), typeof(RMMessage).Assembly);
        }

        public string GetMessage(int iMessageID)
        {
            return GetMessage(iMessageID, new string[0]);
        }

        public string GetMessage(int iMessageID, string[] saMessageArgs)
        {
            return string.Format(rmMessages.GetString(((MessageID)iMessageID).ToString()), saMessageArgs);
        }
    }
}
