/*
 * Parses server byte payloads with GGHttpRequest.parse and stores the results on the UserModel
 * singleton. Both status parsers create their mini-state object when it is missing and then call
 * initData. parseListLoiDai does not create miniLoiDai, so parseLoiDaiStatus must have run before
 * it.
 */
using UnityEngine;

public class CommonJsonParse
{

	public static void parseLoiDaiStatus(byte[] data){
		melrano.CommonVector raw =  GGHttpRequest.parse<melrano.CommonVector> (data);
		if (UserModel.getInstance ().miniLoiDai == null) { 
			UserModel.getInstance ().miniLoiDai = new MiniLoiDai (); 
		}
		UserModel.getInstance ().miniLoiDai.initData (raw);
	}
	public static void parseQuocChienStatus(byte[] data){
		melrano.CommonVector raw = GGHttpRequest.parse<melrano.CommonVector>(data);
		if (UserModel.getInstance ().miniQuocChien == null) {
			UserModel.getInstance ().miniQuocChien = new MiniQuocChien ();
		}
		UserModel.getInstance ().miniQuocChien.initData (raw);
	}

	public static void parseListLoiDai(byte[] data){
		melrano.ListKingdomMember rawList = GGHttpRequest.parse<melrano.ListKingdomMember>(data);
		// Cleared first, so the list holds only the members from this response.
		UserModel.getInstance ().miniLoiDai.listMember.Clear ();
		for (int i = 0; i < rawList.aMember.Count; i++) {
			UserModel.getInstance ().miniLoiDai.listMember.Add (rawList.aMember[i]);
		}
	}

    public static void parseCongthanhStatus(byte[] data)
    {
        melrano.CitadelConfig raw = GGHttpRequest.parse<melrano.CitadelConfig>(data);
        if (UserModel.getInstance().miniCongThanh == null)
        {
            UserModel.getInstance().miniCongThanh = new MiniCongThanh();
        }
        // The citadel list is rebuilt from this response. The aLong values are then handed to
        // initData.
        UserModel.getInstance().miniCongThanh.listCitadel.Clear();
        for (int i = 0; i < raw.aCitadel.Count; i++)
        {
            UserModel.getInstance().miniCongThanh.listCitadel.Add(raw.aCitadel[i]);
        }
        UserModel.getInstance().miniCongThanh.initData(raw.aLong);
    }
}
