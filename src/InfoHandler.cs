/*
 * Keeps one text field showing a chosen user value, refreshing it every 0.3 seconds through an
 * ActionUpdateCaller rather than every frame. m_Type picks which value is read from UserModel and
 * how it is formatted. The Strength case also counts down the strength cooldown, and the LucChien
 * case writes its computed total back into the user model.
 */
using UnityEngine;
using UnityEngine.UI;
using System;

public class InfoHandler : MonoBehaviour {

	[SerializeField]
	private Text m_TxtInfo = null;
	[SerializeField]
	private InfoEnum m_Type;

    private ActionUpdateCaller m_SetInfoUpdate;

	[Flags]
	public enum InfoEnum {
		Burst = 0,
		Exp = 1,
		Gold = 2,
		Level = 3,
		Screenname = 4,
		Silver = 5,
		Strength = 6,
		Vip =7,
        LucChien = 8,
        Trophy = 9,
    }

	// Use this for initialization
	void Start () {
		// Created in Start, so Update's null check skips any frame before it; the caller's high
		// starting count makes the first refresh immediate.
		m_SetInfoUpdate = new ActionUpdateCaller(SetInfo,0.3f);
	}

	private void SetInfo() {
		
		if(m_TxtInfo == null)
			return;

		switch(m_Type) {
			case InfoEnum.Burst:
				m_TxtInfo.text = Util.FormatThreeDot(UserModel.User.baseInfo.uydanh);
				break;
			case InfoEnum.Exp:
				long maxExp = UserModel.getExpHero(UserModel.User.baseInfo.level);
				m_TxtInfo.text = UserModel.User.baseInfo.exp + "/" + maxExp;
				break;
			case InfoEnum.Gold:
				m_TxtInfo.text = Util.FormatVan(UserModel.User.baseInfo.gold);
				break;
			case InfoEnum.Level:
				m_TxtInfo.text = UserModel.User.baseInfo.level + "";
				break;
			case InfoEnum.Screenname:
				m_TxtInfo.text = UserModel.User.baseInfo.screenname;
				break;
			case InfoEnum.Silver:
				m_TxtInfo.text = Util.FormatVan(UserModel.User.baseInfo.silver);
				break;
			case InfoEnum.Strength:
				// The cooldown runs only while strength is empty; the amount Timer reports as
				// passed is subtracted, and on reaching zero one strength point is granted, capped
				// at strengthMax.
				if(UserModel.User.baseInfo.strength == 0 && UserModel.User.baseInfo.strengthCD > 0) {
					long deltaCD = Timer.calculatingTimePass(UserModel.User.baseInfo.strengthCD.TimeNow);

					if(deltaCD > 0) {
						UserModel.User.baseInfo.strengthCD -= deltaCD;
						if(UserModel.User.baseInfo.strengthCD <= 0) {
							UserModel.User.baseInfo.strengthCD =  0;
							UserModel.User.baseInfo.strength++;
							if(UserModel.User.baseInfo.strength > UserModel.User.baseInfo.strengthMax)
								UserModel.User.baseInfo.strength = UserModel.User.baseInfo.strengthMax;
						}
						
						
						// Shows the remaining cooldown as a minutes/seconds countdown instead of
						// the strength count.
						m_TxtInfo.text = Timer.calculatingTimeDisplay(UserModel.User.baseInfo.strengthCD.Time,"mm/ss",string.Empty,string.Empty,string.Empty);
					}
				}
				else {
					m_TxtInfo.text = UserModel.User.baseInfo.strength + "/" +  UserModel.User.baseInfo.strengthMax;
				}
				break;
			case InfoEnum.Vip:
				m_TxtInfo.text = UserModel.User.baseInfo.vipId + "";
				break;
            case InfoEnum.LucChien:
                //Calculate luc chien
                System.Collections.Generic.List<HeroModel> listHero = UserModel.getInstance().getHeroBattle();
                int rs = 0;
                // Sums LC over the heroes returned by getHeroBattle; an empty list gives 0.
                for (int i = 0; i < listHero.Count; i++)
                {
                    rs += listHero[i].getLucChien();
                }
                m_TxtInfo.text = "LC:" + Util.FormatThreeDot(rs);
                // Stores the total in baseInfo.mLucChien on each refresh.
                UserModel.getInstance().baseInfo.mLucChien = rs;
                break;
            case InfoEnum.Trophy:
                m_TxtInfo.text = UserModel.User.baseInfo.trophy + "";
                break;
        }
	}

	// Update is called once per frame
	void Update () {
        if (m_SetInfoUpdate != null)
        {
            m_SetInfoUpdate.UpdateCaller(Time.deltaTime);
        }
	}
}
