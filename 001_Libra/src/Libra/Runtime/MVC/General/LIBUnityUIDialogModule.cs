/*
 * A UI module that opens a dialog prefab and passes it the parsed script. When the box reports
 * that the dialog is over, the module finishes and then runs the caller's callback, which does
 * nothing if none was given.
 */
using UnityEngine;
using UnityEngine.Events;

namespace Libra.Runtime.MVC.General
{
    public class LIBUnityUIDialogModule : LIBUnityUIModule<UIDialogBox>
    {
        private string m_PrefabPath;
        private string m_Text;
        private UnityAction m_OnDialogOver;

        public LIBUnityUIDialogModule(string prefabPath, string text, UnityAction onDialogOver)
        {
            m_PrefabPath = prefabPath;
            m_Text = text;
            m_OnDialogOver = onDialogOver == null ? new UnityAction(() => { }) : onDialogOver;
        }

        protected override void OnCreate(object[] args)
        {
            base.OnCreate(args);

            SetPrefab(m_PrefabPath);
            UIScript.onDialogOver = new UnityAction(() =>
            {
                Finish();
                m_OnDialogOver();
            });
            UIScript.Refresh(new DialogData(m_Text));
        }
    }
}
