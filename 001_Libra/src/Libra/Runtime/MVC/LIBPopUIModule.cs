/*
 * A module that queues itself on the given admin: Launch requests activation with null args, and
 * Close calls Finish to queue its own cancellation.
 */
namespace Libra.Runtime.MVC
{
    using UnityEngine;
    using Libra.Runtime.MVC.General;

    public abstract class LIBPopUIModule : LIBModule
    {
        private LIBModuleAdmin m_ModuleAdmin;

        public LIBPopUIModule(LIBModuleAdmin admin)
        {
            m_ModuleAdmin = admin;
        }

        public void Launch()
        {
            m_ModuleAdmin.ActiveModule(this, null);
        }

        public void Close()
        {
            Finish();
        }
    }
}
