// Stands in for System.Deployment (ClickOnce deployment), whose assembly Mono ships without types.
// Only the members the project calls: whether the running program was installed through ClickOnce,
// the current deployment's data folder, and the exception given when it was not.
namespace System.Deployment.Application
{
    public sealed class ApplicationDeployment
    {
        private ApplicationDeployment()
        {
        }

        /// <summary>
        /// True only when the program was started through a ClickOnce activation.
        /// </summary>
        public static bool IsNetworkDeployed
        {
            get { return AppDomain.CurrentDomain.ActivationContext != null; }
        }

        public static ApplicationDeployment CurrentDeployment
        {
            get
            {
                if (!IsNetworkDeployed)
                {
                    throw new InvalidDeploymentException("Application identity is not set.");
                }
                return new ApplicationDeployment();
            }
        }

        /// <summary>
        /// The data folder the ClickOnce activation gives the application domain.
        /// </summary>
        public string DataDirectory
        {
            get { return AppDomain.CurrentDomain.GetData("DataDirectory") as string; }
        }
    }

    public class InvalidDeploymentException : SystemException
    {
        public InvalidDeploymentException(string message) : base(message)
        {
        }
    }
}
