/*
 * Process-wide singleton holding avatar data and the chosen expedition; avatarData stays null
 * until NewGame replaces it wholesale.
 */
namespace BeastBreaker.Data
{
    public class GlobalGameData
    {
        public static GlobalGameData I { get; } = new GlobalGameData();

        public AvatarData avatarData;
        public ExpeditionData selectedExpedition;

        public void NewGame()
        {
            avatarData = new AvatarData();
        }
    }
}
