/*
 * Animates one reel of the slot machine. Start stacks six card objects 100 units apart in a clip
 * panel. Spin gives the reel a random speed and deceleration. Each frame, Update moves every card
 * down, and CheckLastCard lifts the lowest card to the top with a random id until the result is
 * placed. When the speed drops below 700, the target card is written into list index 2 with
 * neighbours above and below it. The reel then overshoots 20 units, rises back, and stops with the
 * result at y = 0. SlotMachineScript polls IsSpinning to know when it stops.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class SlotScript: MonoBehaviour
{
    // cac hang so
    private const float HEIGHT_SLOT = 205f;
    /// <summary>
    /// Vertical spacing between cards, used both for stacking and for recycling.
    /// </summary>
    private const float HEIGHT_CARD = 100f;
    private const int NUM_CARD = 6;

    // Tốc độ quay máy
    private float mSpinSpeed = 0f;

    /// <summary>
    /// Target card id from the last Spin call, placed once the speed falls under 700.
    /// </summary>
    private int cardId;

    public bool isHighLight = false;
    /// <summary>
    /// Set once the result card is placed; it also stops CheckLastCard so the placed cards are
    /// neither moved nor given new ids.
    /// </summary>
    bool hasFinalResult = false;
    public GameObject goCardResult;
    /// <summary>
    /// True after the overshoot reverses the reel, until it stops.
    /// </summary>
    bool onBounceBack = false;

    // List card
    private List<GameObject> lstGoCard = new List<GameObject>();
    /// <summary>
    /// List index of the card currently lowest in the stack; it stays -1 until Start runs.
    /// </summary>
    private int mIndexLastCard = -1;

    void Start()
    {
        // Cards start at y = 100, 0, -100, -200, -300, -400, so index 5 is the lowest.
        float x = 0;
        float y = HEIGHT_CARD;

        // Populate card items
        GameObject goPanelClip = transform.Find("BgrSlot/PanelClip").gameObject;

        for (int i = 0; i < NUM_CARD; i++)
        {
            Object obj = Util.createPrefab("Prefabs/Scene/MiniGame/CardSpin");
            GameObject goCardSpin = Instantiate(obj) as GameObject;
            goCardSpin.transform.SetParent(goPanelClip.transform);
            goCardSpin.transform.localScale = new Vector3(1, 1, 1);
            goCardSpin.transform.localPosition = new Vector2(x, y);
            y -= HEIGHT_CARD;

            CardSpinScript script = goCardSpin.GetComponent<CardSpinScript>();
            script.SetCardId(RandomCardId());

            lstGoCard.Add(goCardSpin);
        }

        mIndexLastCard = NUM_CARD - 1;
    }

    /// <summary>
    /// The int overload excludes the max, so the ids are 0..8.
    /// </summary>
    int RandomCardId()
    {
        return UnityEngine.Random.Range(0, 9);
    }

    float mAcceleration = -1000;
    // Ham xao tron the bai
    public void Shuffle<T>(IList<T> list)
    {
        int n = list.Count;
        while (n > 1)
        {
            n--;
            int k = UnityEngine.Random.Range(0, n + 1);
            T value = list[k];
            list[k] = list[n];
            list[n] = value;
        }
    }

    // Người dùng bấm nút quay máy
    public void Spin(int cardId, bool isHighLight)
    {
        this.cardId = cardId;
        this.isHighLight = isHighLight;
        mSpinSpeed = UnityEngine.Random.Range(2000, 2800);
        mAcceleration = UnityEngine.Random.Range(-800, -600);
        hasFinalResult = false;
        onBounceBack = false;
    }

    /// <summary>
    /// The speed reaches exactly 0 only at the end of the bounce, because below 700 it is otherwise
    /// held at a size of at least 400.
    /// </summary>
    public bool IsSpinning()
    {
        bool result = !(mSpinSpeed == 0);

        return result;
    }

    void Update()
    {

        // Runs before the stop check, but it returns early once the result is placed.
        CheckLastCard();

        if (mSpinSpeed == 0)
        {
            return;
        }

        // The speed is updated first, so this frame's move already uses the reduced speed.
        mSpinSpeed += Time.deltaTime * mAcceleration;
        float ds = mSpinSpeed * Time.deltaTime;

        // During the bounce the speed is negative, so this sets it to 0 after the move. The floor
        // below then sets it back to -400, and the reel keeps rising until the stop check.
        if (mSpinSpeed < 0)
        {
            mSpinSpeed = 0;
        }

        foreach (GameObject goCard in lstGoCard)
        {
            Vector3 pos = goCard.transform.localPosition;
            pos.y -= ds;
            goCard.transform.localPosition = pos;
        }

        // Below 700 the reel stops recycling, places its result and settles.
        if (mSpinSpeed < 700)
        {
            // lan dau dc chay
            // cap nhat gia tri khi o vi tri thay the card
            if (!hasFinalResult)
            {
                // The result always goes into list index 2, wherever that card currently is, with
                // index 1 placed below it and index 3 above.
                int midIndex = 0;
                midIndex = 2;

                goCardResult = lstGoCard[midIndex];

                // The neighbour ids follow the target: for 3 they are 4 and 5. For 7, 7+2 is not
                // below the card count of 6, so they are 6 and 5.
                int cardIdBefore = 0;
                int cardIdAfter = 0;

                // chen gia tri cho 3 slot giua
                if (cardId + 2 < lstGoCard.Count)
                {
                    cardIdBefore = cardId + 1;
                    cardIdAfter = cardId + 2;
                }
                else if (cardId - 2 >= 0)
                {
                    cardIdBefore = cardId - 1;
                    cardIdAfter = cardId - 2;
                }

                goCardResult.GetComponent<CardSpinScript>().SetCardId(cardId);
                Vector3 posResult = goCardResult.transform.localPosition;
                lstGoCard[midIndex - 1].GetComponent<CardSpinScript>().SetCardId(cardIdBefore);
                lstGoCard[midIndex - 1].transform.localPosition = new Vector3(posResult.x, posResult.y - HEIGHT_CARD);
                lstGoCard[midIndex + 1].GetComponent<CardSpinScript>().SetCardId(cardIdAfter);
                lstGoCard[midIndex + 1].transform.localPosition = new Vector3(posResult.x, posResult.y + HEIGHT_CARD);

                hasFinalResult = true;
            }

            // The floor of 400 keeps the reel moving until the result card reaches the window. A
            // speed of 0 counts as negative here.
            int sign = mSpinSpeed > 0 ? 1 : -1;
            if (Mathf.Abs(mSpinSpeed) < 400)
            {
                mSpinSpeed = 400 * sign;
            }

            // Đàn hồi
            if (onBounceBack)
            {
                // Once the rising result card passes y = 0, every card shifts down by that amount
                // so the result sits exactly at 0, and the reel stops.
                if (goCardResult.transform.localPosition.y > 0)
                {
                    mSpinSpeed = 0;

                    float deltaY = goCardResult.transform.localPosition.y;
                    foreach (GameObject goCard in lstGoCard)
                    {
                        Vector3 localPosition = goCard.transform.localPosition;
                        localPosition.y -= deltaY;
                        goCard.transform.localPosition = localPosition;
                    }
                }
            }
            else if (goCardResult.transform.localPosition.y < -20)
            {
                // An overshoot past -20 reverses the direction for the bounce back up.
                mSpinSpeed *= -1;
                onBounceBack = true;
            }

        }
    }

    /// <summary>
    /// Kiểm tra card có nằm ngoài khung hay không
    /// </summary>
    private void CheckLastCard()
    {
        // At most one card is recycled per frame.
        if (mIndexLastCard < 0 || hasFinalResult)
        {
            return;
        }

        GameObject goCard = lstGoCard[mIndexLastCard];
        Vector3 pos = goCard.transform.localPosition;
        float trueYPosition = pos.y + 50;
        // The limit is y < -152.5. A card at -160 gives -110 and moves to 100 above the next list
        // card, which is the topmost one. The initial cards at -200 to -400 are lifted this way
        // over the first frames.
        if (trueYPosition < -100 - 2.5f)
        {
            int indexNextCard = mIndexLastCard + 1;
            if (indexNextCard > NUM_CARD - 1)
            {
                indexNextCard = 0;
            }

            GameObject goCardNext = lstGoCard[indexNextCard];
            Vector3 posNext = goCardNext.transform.localPosition;
            posNext.y += HEIGHT_CARD;
            goCard.transform.localPosition = posNext;
            goCard.GetComponent<CardSpinScript>().SetCardId(RandomCardId());

            // Giam chi so index
            mIndexLastCard--;
            if (mIndexLastCard < 0)
            {
                mIndexLastCard = NUM_CARD - 1;
            }
        }
    }
}
