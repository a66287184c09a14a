/*
 * Plain record of five integer fields for one monthly card entry.
 */
using UnityEngine;

public class CardMonthModel
{
	public int id;
	public int status;
	public int value;
	public int buy;
	public int receive;
}
