namespace WMS.Domain.Manager
{
    public static class MobileModuleManager
    {
        /// <summary>
        /// Int value of the hidden setting that limits a terminal to the departments connected to
        /// the worker.
        /// </summary>
        public enum AllowedOnlyConnectedDepartmentsEnum
        {
            YES = 1
        }
    }
}
