/*
 * Holds item ids and prices as two int lists, both starting empty.
 */
using System.Collections.Generic;

public class MiniThanhLy : MiniGame
{

	public List<int> listItem = new List<int>();

	public List<int> listPrice = new List<int>();
    public MiniThanhLy()
    {
    }
}
