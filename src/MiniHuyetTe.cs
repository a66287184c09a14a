/*
 * Holds hero and soul fees plus four int arrays of levels and points.
 */
using melrano;

public class MiniHuyetTe : MiniGame
{

	public int feeHero;

	public int feeSoul;

	public int[] levelHT;

	public int[] pointHT;

	public int[] addPointHT;

	public int[] requirePointHT;
    public MiniHuyetTe()
    {
    }
}
