using System;

namespace Common.Waterfall
{
    public abstract class AdWaterfallStepDefinition
    {
        public abstract string GetStepSettingsIdentifier();

        public abstract string GetServerSideID();

        public abstract IAdWaterfallStep GetAdWaterfallStep();

        /// <summary>
        /// The manager type to disable along with this step; none by default.
        /// </summary>
        public virtual Type ToAppropriateManagerTypeForDisabling()
        {
            return null;
        }
    }
}
