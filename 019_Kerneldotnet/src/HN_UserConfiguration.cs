/*
 * Wraps the native user-preference object and reads its settings through HP_UserConfiguration
 * calls on the stored pointer. The sub-configurations for DXF output and for other settings are
 * wrapped lazily and cached per instance. SMTP settings are copied out into a managed
 * HN_SmtpConfiguration. Each native call is followed by GC.KeepAlive, so this wrapper stays
 * reachable until the call has returned.
 */
using System;
using System.Runtime.InteropServices;

namespace Kernel.dotnet
{
    public partial class HN_UserConfiguration : UserConfigBase
    {
        public unsafe HN_UserConfiguration(HP_UserConfiguration* t) : base(t) { }
        private H_OtherConfigurationPtr _otherConfiguration;
        private H_DxfConfigPtr _dxfConfiguration;

        unsafe public static HN_UserConfiguration GetInstance()
        {
            // Each call builds a new wrapper, so cached sub-configuration wrappers are not shared
            // between instances.
            return new HN_UserConfiguration(HP_UserConfiguration.GetUserPerferences());
        }

        /// <summary>
        /// 生产期授权超级用户密码
        /// </summary>
        public static string GetSupervisorCode()
        {
            return "<SUPERVISOR_CODE>";
        }

        /// <summary>
        /// Release ptr.
        /// </summary>
        unsafe public void Release()
        {
            // The stored pointer is passed to the native release routine as a PtObject, with a
            // null second argument.
            HP_UserConfiguration.ReleaseObject((PtObject*)pointer, null);
            GC.KeepAlive(this);
        }

        /// <summary>
        ///  是否有特殊权限(生产期)
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        unsafe public bool HasSpecialRights()
        {
            // Any nonzero native result counts as true.
            byte res = (HP_UserConfiguration.GetIfHasSpecialRights(pointer) != 0 ? (byte)1 : (byte)0);
            GC.KeepAlive(this);
            return res != 0;
        }

        /// <summary>
        ///  是否有特殊许可
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        unsafe public bool HasSpecialLicenses()
        {
            var res= HP_UserConfiguration.GetIfBeSpecialLicenses(pointer);
            GC.KeepAlive(this);
            return res;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        unsafe public bool IsClient()
        {
            // Only a mode value of exactly 1 counts as client mode; every other value gives false.
            bool res = HP_UserConfiguration.GetClientModeType(pointer) == 1;
            GC.KeepAlive(this);
            return res;
        }


        /// <summary>
        ///  Langues du programme
        /// </summary>
        unsafe public eLanguageCode GetProgramLanguage()
        {
            var res= HP_UserConfiguration.GetProgramLanguage(pointer);
            GC.KeepAlive(this);
            // The native value is cast to eLanguageCode without a range check, so an unknown code
            // becomes an unnamed enum value.
            return (eLanguageCode)res;
        }

        /// <summary>
        ///  Langues des donn茅es
        /// </summary>
        unsafe public eLanguageCode GetDataLanguage()
        {
            var res= HP_UserConfiguration.GetDataLanguage(pointer);
            GC.KeepAlive(this);
            return (eLanguageCode)res;
        }

        /// <summary>
        /// 清空指定内存
        /// </summary>
        unsafe public void ClearParameters()
        {
            // The other-configuration pointer is looked up again from the user pointer on every
            // call rather than taken from the cached wrapper.
            HP_UserConfiguration_H_Other_Configuration.ClearParameters(H_UserPerferenceConfiguration.GetOtherConfigPtr(pointer));
            GC.KeepAlive(this);
        }

        unsafe public void ClearLabels()
        {
            HP_UserConfiguration_H_Other_Configuration.ClearLabels(H_UserPerferenceConfiguration.GetOtherConfigPtr(pointer));
            GC.KeepAlive(this);
        }

        /// <summary>
        /// The mail server and sender that the user's e-mails go out through.
        /// </summary>
        unsafe public HN_SmtpConfiguration GetSmtpConfiguration()
        {
            // Each field is a separate native read, and the strings are copied into managed
            // memory. The result is a snapshot that later native changes do not update, and a null
            // native string becomes null.
            HN_SmtpConfiguration smtp = new HN_SmtpConfiguration
            {
                Host = Marshal.PtrToStringAnsi((IntPtr)HP_UserConfiguration.GetSmtpHost(pointer)),
                Port = HP_UserConfiguration.GetSmtpPort(pointer),
                EmailUser = Marshal.PtrToStringAnsi((IntPtr)HP_UserConfiguration.GetSmtpSender(pointer)),
                Account = Marshal.PtrToStringAnsi((IntPtr)HP_UserConfiguration.GetSmtpAccount(pointer)),
                UserPassword = Marshal.PtrToStringAnsi((IntPtr)HP_UserConfiguration.GetSmtpPassword(pointer))
            };
            GC.KeepAlive(this);
            return smtp;
        }

        /// <summary>
        /// H_Other_Configuration
        /// </summary>
        public unsafe H_OtherConfigurationPtr GetOtherConfiguration()
        {
            // The wrapper is created on the first call and reused afterwards, so it keeps the
            // pointer obtained at that time.
            if (_otherConfiguration == null)
            {
                _otherConfiguration = new H_OtherConfigurationPtr(H_UserPerferenceConfiguration.GetOtherConfigPtr(pointer));
            }

            GC.KeepAlive(this);
            return _otherConfiguration;
        }

        /// <summary>
        /// H_DxfConfig
        /// </summary>
        public unsafe H_DxfConfigPtr GetDxfConfiguration()
        {
            if (_dxfConfiguration == null)
            {
                _dxfConfiguration = new H_DxfConfigPtr(H_UserPerferenceConfiguration.GetDxfConfigPtr(pointer));
            }

            GC.KeepAlive(this);
            return _dxfConfiguration;
        }

    }
}
