// Stand-in for System.Deployment.Application.ApplicationDeployment (ClickOnce), which Mono does not
// have: a program started here is never deployed through ClickOnce.
using System;

namespace System.Deployment.Application
{
    public sealed class ApplicationDeployment
    {
        private ApplicationDeployment()
        {
        }

        /// <summary>
        /// Always false: the program runs from its folder, not from a ClickOnce deployment.
        /// </summary>
        public static bool IsNetworkDeployed
        {
            get { return false; }
        }

        /// <summary>
        /// Like the framework's, only valid when IsNetworkDeployed is true.
        /// </summary>
        public static ApplicationDeployment CurrentDeployment
        {
            get { throw new InvalidOperationException("The application is not deployed through ClickOnce."); }
        }

        public Uri ActivationUri
        {
            get { return null; }
        }
    }
}
