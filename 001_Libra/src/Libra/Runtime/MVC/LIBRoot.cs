/*
 * Unity entry point for the module system. It owns a LIBStackModuleAdmin, forwards Update and
 * FixedUpdate to it, and exposes activation, cancellation, main-loop replacement and builder
 * creation. Activation callbacks are wrapped in onActivate, so the admin installs them when it
 * applies the request.
 */
namespace Libra.Runtime.MVC
{
    using UnityEngine;
    using System;
    using Libra.Runtime.MVC.General;

    public class LIBRoot : MonoBehaviour
    {

        private LIBStackModuleAdmin m_ModuleAdmin = new LIBStackModuleAdmin();

        // 主体界面单独记录，便于替换
        private LIBModule m_MainLoop;

        #region Static

        public void CancelTopUI()
        {
            m_ModuleAdmin.CancelTopModule();
        }

        public void ClearAllUIs()
        {
            m_ModuleAdmin.ClearAllStackModule();
        }

        #endregion

        public void ActiveModule(LIBModule module, params object[] args)
        {
            ActiveModule(module, null, null, args);
        }

        public void ActiveModule(LIBModule module
            , Action createCallback
            , Action destroyCallback
            , params object[] args)
        {
            if (null == createCallback)
            {
                createCallback = () => { };
            }
            if (null == destroyCallback)
            {
                destroyCallback = () => { };
            }

            // Overwrites callbacks set before, including those of a module already active, when the
            // admin applies this activation.
            module.onActivate = () => { module.onModuleCreate = createCallback; module.onModuleDestroy = destroyCallback; };
            m_ModuleAdmin.ActiveModule(module, args);
        }

        public void CancelModule(LIBModule module)
        {
            m_ModuleAdmin.CancelModule(module);
        }

        /// <summary>
        /// Cancels the previous main loop (a null one is ignored) and activates the new one.
        /// Cancels run first in the next Update, so the old loop is destroyed before the new one is
        /// created. Passing the current main loop again destroys and recreates it.
        /// </summary>
        public void SetMainLoop(LIBModule module, params object[] args)
        {
            m_ModuleAdmin.CancelModule(m_MainLoop);

            m_MainLoop = module;

            m_ModuleAdmin.ActiveModule(m_MainLoop, args);
        }

        public AlertDialogBuilder BuildAlertDialog()
        {
            return new AlertDialogBuilder(m_ModuleAdmin);
        }

        public MsgBoxBuilder BuildMsgBox()
        {
            return new MsgBoxBuilder(m_ModuleAdmin);
        }

        protected virtual void Awake()
        {
            // Keeps this object across scene loads.
            DontDestroyOnLoad(this);
        }

        protected virtual void Start()
        {
            
        }

        protected virtual void Update()
        {
            m_ModuleAdmin.Update();
        }

        protected virtual void FixedUpdate()
        {
            m_ModuleAdmin.FixedUpdate();
        }
    }
}
