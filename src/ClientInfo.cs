/*
 * Static client settings shared by the whole process: a version string, contact and link strings,
 * fixed OS and platform constants, and three mutable static values (CP_CODE, isTaiTrucTiep,
 * submitApple) that any code may read or reassign at run time.
 */
using UnityEngine;

public class ClientInfo 
{
	public static string version = "3.2.5";
	public static string homePage = "http://game.example/";
	public static string fanPage = "http://www.facebook.com/examplegame";
	public static string forum = "http://game.example/hoi";
	public static string email = "support@game.example";
	public static string hotLine1 = "0900.00.00.01";
	public static string hotLine2 = "0900.000.002";
	
	public const string OS_TYPE = "ANDROID";
	public const string PLATFORM = "ANDROID";
	public static string CP_CODE = "apple";
	
    public static bool isTaiTrucTiep = false;
	
	/**
     *  Xác thực hóa đơn apple khi submit client
     */
    public static bool submitApple = false;
}
