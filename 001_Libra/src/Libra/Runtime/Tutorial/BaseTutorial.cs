using System.Collections.Generic;

namespace Libra.Runtime.Tutorial
{
    /// <summary>
    /// A tutorial runs its commands in order. It can start once its trigger matches and its previous
    /// tutorial is done (unless it skips that); after its last command it tells the handler and
    /// leaves the TutorialManager.
    /// </summary>
    public abstract class BaseTutorial : ITutorial
    {
        /// <summary>
        /// Keeps which tutorials are done.
        /// </summary>
        public interface IHandler
        {
            void FinishTutorial(byte tutorialId);
            bool IsPreviousFinsh(byte tutorialId);
            void StartTutorial(byte tutorialId);
        }

        protected List<BaseTutorialCommand> commandList = new List<BaseTutorialCommand>();

        private byte m_Id;
        private bool b_SkipPrevFinish;
        private IHandler m_Handler;

        /// <summary>
        /// -1 until the first command runs.
        /// </summary>
        private int m_CommandIndex = -1;

        public BaseTutorial(byte id, bool skipPrevFinish)
        {
            m_Id = id;
            b_SkipPrevFinish = skipPrevFinish;
        }

        public void SetHandler(IHandler handler)
        {
            m_Handler = handler;
        }

        public bool IsCanStart()
        {
            return IsTriggerMatch() && (b_SkipPrevFinish || m_Handler == null || m_Handler.IsPreviousFinsh(m_Id));
        }

        /// <summary>
        /// Subclasses call this first, then add their commands; the first one runs on the next
        /// update.
        /// </summary>
        public virtual void OnStart()
        {
            commandList.Clear();
            m_CommandIndex = -1;
            if (m_Handler != null)
            {
                m_Handler.StartTutorial(m_Id);
            }
        }

        public virtual void OnUpdate()
        {
            if (m_CommandIndex < 0)
            {
                NextStep();
            }
        }

        public virtual void OnEnd()
        {
        }

        /// <summary>
        /// Runs the next command; after the last one the tutorial is finished.
        /// </summary>
        protected void NextStep()
        {
            m_CommandIndex++;
            if (m_CommandIndex < commandList.Count)
            {
                OnGotoCommand(commandList[m_CommandIndex]);
            }
            else
            {
                if (m_Handler != null)
                {
                    m_Handler.FinishTutorial(m_Id);
                }
                TutorialManager.RemoveTutorial(this);
            }
        }

        protected virtual void OnGotoCommand(BaseTutorialCommand command)
        {
        }

        protected abstract bool IsTriggerMatch();
    }
}
