namespace CommonLibrary.Classes
{
    /// <summary>
    /// What kind of program this library serves.
    /// </summary>
    public class ProgrammResourse
    {
        public enum ProgrammTypeEnum { Free, Commercial }

        public static readonly ProgrammResourse _ProgrammResourse = new ProgrammResourse();

        /// <summary>
        /// The program is sold: it is registered with a licence key, and runs as a trial until then.
        /// </summary>
        public ProgrammTypeEnum ProgrammType
        {
            get { return ProgrammTypeEnum.Commercial; }
        }
    }
}
