/*
 * Keeps a fixed set of mini hero cards in step with a list of CardMiniModel values and turns
 * clicks on them into a single selection. initListHero sets each card's data, hp, dead state and
 * check mark. It then wires every card's click to uncheck all cards, check the clicked one and
 * pass its data to m_SelectHerosCb.
 */
using UnityEngine;
using System.Collections.Generic;

public class GroupCardMiniScript : MonoBehaviour
{
    public List<CardHeroMiniScript> lstCardMe;
    public delegate void DelegateHeroSelected(CardMiniModel HerosCard);
    public DelegateHeroSelected m_SelectHerosCb = null;
    // Use this for initialization
    void Start()
    {
        
    }
    // Update is called once per frame
    void Update()
    {
    }

    public void fillData()
    {
    }

    public void uncheckAll()
    {
        for (int j = 0; j < lstCardMe.Count; j++)
        {
            CardHeroMiniScript curr1 = lstCardMe[j];
            curr1.setCheck(false);
        }
    }

    public void initListHero(int idCheck, List<CardMiniModel> lstCardHero)
    {
        // Card i shows model i, so lstCardMe needs at least as many cards as the model list; cards
        // past the list's end keep their earlier data.
        for (int i = 0; i < lstCardHero.Count; i++)
        {
            CardMiniModel curr = lstCardHero[i];
            lstCardMe[i].initData(curr);
            lstCardMe[i].setHp(curr.Hp, curr.maxHp);
            if (curr.Hp == 0)
            {
                lstCardMe[i].setDead(true);
            }
            else
            {
                lstCardMe[i].setDead(false);
            }
            if (curr.idHero == idCheck)
            {
                lstCardMe[i].setCheck(true);
            }
            else
            {
                lstCardMe[i].setCheck(false);
            }
        }

        for (int i = 0; i < lstCardMe.Count; i++)
        {
            CardHeroMiniScript curr = lstCardMe[i];
            // Each handler captures its own card because curr is declared inside the loop body.
            // Handlers are replaced, not added, on every call.
            curr.onItemClickCallback  = delegate(object _data)
            {
                Debug.Log("DATA: " + _data);
                // The click data is cast to CardMiniModel, so cards must report that type.
                CardMiniModel data = (CardMiniModel)_data;
                uncheckAll();
                curr.setCheck(true);
                if (m_SelectHerosCb != null)
                {
                    m_SelectHerosCb(data);
                }
            };
        }

        
    }
}
