using System.Linq;

namespace WelbeVel.HorseBraiding
{
    /// <summary>
    /// Reads horse configurations from a HorseConfigurationContext.
    /// </summary>
    public class HorseConfigurationRepository : IHorseConfigurationRepository
    {
        private readonly HorseConfigurationContext _context;

        public HorseConfigurationRepository(HorseConfigurationContext context)
        {
            _context = context;
        }

        /// <summary>
        /// Never null: the context gives an empty configuration for an unknown ID.
        /// </summary>
        public HorseConfiguration Get(string id)
        {
            return (HorseConfiguration)_context.Get(id);
        }

        public HorseConfiguration[] GetAll()
        {
            return _context.GetAll().Cast<HorseConfiguration>().ToArray();
        }
    }
}
