/*
 * Builds WMI connection settings and opens scopes on a named machine. ProcessConnectionOptions
 * asks for impersonation with privileges enabled, and ConnectionScope combines those settings with
 * a namespace path and connects at once.
 */
using System.Management;

namespace Inspector.Module
{
    class ProcessConnection
    {

        public static ConnectionOptions ProcessConnectionOptions()
        {
            ConnectionOptions options = new ConnectionOptions();
            options.Impersonation = ImpersonationLevel.Impersonate;
            options.Authentication = AuthenticationLevel.Default;
            options.EnablePrivileges = true;
            return options;
        }
        public static ManagementScope ConnectionScope(string machineName, ConnectionOptions options, string path)
        {

            ManagementScope connectScope = new ManagementScope();
            // The path needs its own leading backslash: machine "srv" with path "\root\cimv2"
            // gives \\srv\root\cimv2.
            connectScope.Path = new ManagementPath(@"\\" + machineName + path);
            connectScope.Options = options;
            connectScope.Connect();
            return connectScope;
        }

    }

}
