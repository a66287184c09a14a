/*
 * Carries one client turn number and a list of nullable positions that starts empty.
 */
namespace battle.common.entity
{
    using System.Collections.Generic;

    public class ClientInput
    {
        public ClientInput()
        {
        }

        public int turn;

        public IList<int?> aPos = new List<int?>();
    }
}
