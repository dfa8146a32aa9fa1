namespace Libra.Runtime.Tutorial
{
    /// <summary>
    /// One step of a tutorial: an id that the tutorial reads as its command type, and its arguments.
    /// </summary>
    public class BaseTutorialCommand
    {
        public byte commandId { get; private set; }
        public object[] args { get; private set; }

        public BaseTutorialCommand(byte commandId, object[] args)
        {
            this.commandId = commandId;
            this.args = args;
        }
    }
}
