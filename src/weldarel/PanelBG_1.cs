/*
 * Runs the kungfu fragment tab, switching between a soul view listing owned fragments and a seize
 * view listing opponents to rob. Soul cells report their resKey through callbacks into the static
 * kungfuRKNow before their request goes out. The replies handled in ProcessKEvent use that value
 * to merge fragments into a kungfu, to build the opponent list and to tag the battle. The seize
 * outcome is kept in the shared miniTanChuong state, and the next initData shows a one-time popup
 * from it before returning to the soul view.
 */
using melrano;
using weldarel;
using static GGHttpRequest;
using System.Collections.Generic;
using UnityEngine;

namespace weldarel
{
    public class PanelBG_1 : BasePanel
    {
        /// <summary>
        /// GO MODE
        /// </summary>
        [SerializeField]
        private GameObject m_GoSoul;
        [SerializeField]
        private GameObject m_GoSeize;
        [SerializeField]
        private GridPoolGroup m_PoolSoul;
        [SerializeField]
        private VerticalPoolGroup m_PoolSeize;
        [SerializeField]
        private GameObject m_NoKungfu;
        public static int MODE_SOUL = 0;
        public static int MODE_SEIZE = 1;
        /// <summary>
        /// Starts at -1 so the first changeMode call always applies.
        /// </summary>
        private int modeNow = -1;
        /// <summary>
        /// Static, so the resKey of the last clicked fragment stays set across the trip to the
        /// battle scene and back.
        /// </summary>
        private static int kungfuRKNow;
        /// <summary>
        /// Keeps the pool callbacks from being registered more than once per instance.
        /// </summary>
        private bool isInitPool;

        public void onBtnClick(string type)
        {
            if (type.Equals("back"))
            {
                changeMode(MODE_SOUL);
            }
            else if (type.Equals("another"))
            {
                // Requests a fresh opponent list for the same fragment.
                Http.kungfuListSeize(kungfuRKNow);
            }
        }

        private void changeMode(int mode)
        {
            // Calling again with the current mode returns early and leaves visibility untouched.
            if (this.modeNow == mode)
            {
                return;
            }
            this.modeNow = mode;
            Util.hideGo(m_GoSoul);
            Util.hideGo(m_GoSeize);
            if (mode == MODE_SOUL)
            {
                Util.showGo(m_GoSoul);
            }
            else if (mode == MODE_SEIZE)
            {
                Util.showGo(m_GoSeize);
            }
        }

        private void fillSeize()
        {
            List<object> list = new List<object>();
            // With no seize state, the pool gets an empty list.
            if (UserModel.User.miniTanChuong != null)
            {
                for (int i = 0; i < UserModel.User.miniTanChuong.lstSeize.Count; i++)
                {
                    list.Add(UserModel.User.miniTanChuong.lstSeize[i]);
                }
            }
            m_PoolSeize.setAdapter(list);
        }

        private void fillSoul()
        {
            List<object> list = new List<object>();
            foreach (var kungfu in UserModel.User.dataKungfuSoul)
            {
                list.Add(kungfu.Value);
            }
            // Both branches fill the pool; m_NoKungfu is visible only when the list is empty.
            if (list.Count == 0)
            {
                this.m_PoolSoul.setAdapter(list);
                Util.showGo(m_NoKungfu);
            }
            else
            {
                this.m_PoolSoul.setAdapter(list);
                Util.hideGo(m_NoKungfu);
            }
        }

        /// <summary>
        /// Retry handler for the popups: it resends the battle against the stored seizeId with
        /// false as the second argument. With no seize state it only shows a toast.
        /// </summary>
        private void reAtk(object data)
        {
            if (UserModel.User.miniTanChuong != null)
            {
                Http.kungfuBattleSeize(UserModel.User.miniTanChuong.seizeId, false);
            }
            else
            {
                Toast.show("Rất tiếc! Không thể tìm thấy đối thủ!");
            }
        }

        public override void ProcessKEvent(int eventId, byte[] data)
        {
            base.ProcessKEvent(eventId, data);
            if (eventId == XConstant.KUNGFU_LIST_SOUL)
            {
                fillSoul();
            }
            else if (eventId == XConstant.KUNGFU_SOUL_MERGE)
            {
                // The merge reply holds the new kungfu id, the remaining soul count and a flag; 0
                // removes the fragment entry. The database template is shallow-copied, then the
                // copy's id and level are set, so the template's own fields stay as they were.
                CommonVector commonVector = GGHttpRequest.parse<CommonVector>(data);
                int resKey = (int)commonVector.aLong[0];
                int soulUsed = (int)commonVector.aLong[1];
                int soulDelete = (int)commonVector.aLong[2];
                KungFuModel model1 = UserModel.User.getKungFuSoul(kungfuRKNow);
                model1.numberSoul = soulUsed;
                KungFuModel model2 = GGDataBase.DB.getKungFu(kungfuRKNow).ShallowCopy();
                model2.id = resKey;
                model2.level = 1;
                UserModel.User.addKungfu(model2);
                if (soulDelete == 0)
                {
                    UserModel.User.removeKungfuSoul(kungfuRKNow);
                }
                PopupConfirm.showYourSelf("Bạn nhận được " + UIText.StringColor(model2.name, "red") + "!", "Đóng", string.Empty, null, null, null, null);
                fillSoul();
            }
            else if (eventId == XConstant.KUNGFU_LIST_SEIZE)
            {
                // The reply is packed: each name in aString pairs with three aLong values (hero
                // id, level, rank). Opponent j reads aLong[3j] to aLong[3j+2], so the second
                // opponent reads entries 3, 4 and 5. A new MiniTanChuong replaces any earlier
                // seize state.
                CommonVector commonVector = GGHttpRequest.parse<CommonVector>(data);
                UserModel.User.miniTanChuong = new MiniTanChuong();
                UserModel.User.miniTanChuong.lstSeize.Clear();
                int i = 0;
                for (int j = 0; j < commonVector.aString.Count; j++)
                {
                    HeroSeize heroSeize = new HeroSeize();
                    heroSeize.index = j;
                    heroSeize.name = commonVector.aString[j];
                    heroSeize.heroId = (int)commonVector.aLong[i];
                    heroSeize.level = (int)commonVector.aLong[i + 1];
                    heroSeize.rank = (int)commonVector.aLong[i + 2];
                    i = i + 3;
                    UserModel.User.miniTanChuong.lstSeize.Add(heroSeize);
                }
                // i stays 0 only when no names came back. The view then stays as it is and a toast
                // appears, but the seize pool is still refilled.
                if (i != 0)
                {
                    changeMode(MODE_SEIZE);
                }
                else
                {
                    Toast.show("Không tìm thấy tàn chương!");
                }
                fillSeize();
            }
            else if (eventId == XConstant.KUNGFU_BATTLE_SEIZE)
            {
                PbBattleInfo battleInfo = GGHttpRequest.parse<PbBattleInfo>(data);
                BattleModel.resetData();
                BattleModel.getInstance().parseData(battleInfo);
                // dataInfor carries the fragment's resKey through the battle so the result reply
                // can find the fragment again.
                BattleModel.getInstance().dataInfor = kungfuRKNow;
                BattleModel.getInstance().backScene = "BattlegroundScene";
                BattlegroundScene.idTabBegin = this.idTab;
                LoadScene("BattleScene", false);
            }
            else if (eventId == XConstant.KUNGFU_RESULT_SEIZE)
            {
                // The result holds a win flag (1 means success), the new soul count, strength and
                // its cooldown. Clearing showSeize arms the popup that initData shows on return.
                CommonVector commonVector = GGHttpRequest.parse<CommonVector>(data);
                int win = (int)commonVector.aLong[0];
                UserModel.User.miniTanChuong.seizeDone = (win == 1) ? true : false;
                UserModel.User.miniTanChuong.showSeize = false;
                int kungfuId = (int)BattleModel.getInstance().dataInfor;
                KungFuModel kungfu = UserModel.User.getKungFuSoul(kungfuId);
                kungfu.numberSoul = (int)commonVector.aLong[1];
                UserModel.User.baseInfo.strength = (int)commonVector.aLong[2];
                UserModel.User.baseInfo.strengthCD = commonVector.aLong[3];
            }
        }

        public override void initData(int idTab)
        {
            base.initData(idTab);
            if (!this.isInitPool)
            {
                this.isInitPool = true;
                this.m_PoolSoul.howToUseCellData(delegate(GameObject go, object data)
                {
                    KungfuSoulScript script = go.GetComponent<KungfuSoulScript>();
                    KungFuModel kungfu = (KungFuModel)data;
                    script.fillData(kungfu);
                    // Both callbacks only store the clicked resKey. KungfuSoulScript calls them
                    // before sending its request, so kungfuRKNow is already set when the reply
                    // arrives.
                    script.onSeizeClickCallback = delegate(object data1)
                    {
                        kungfuRKNow = (int)data1;
                    };
                    script.onJoinClickCallback = delegate(object data1)
                    {
                        kungfuRKNow = (int)data1;
                    };
                });
                this.m_PoolSeize.howToUseCellData(delegate(GameObject go, object data)
                {
                    KungfuSeizeScript script = go.GetComponent<KungfuSeizeScript>();
                    HeroSeize hero = (HeroSeize)data;
                    script.fillData(hero);
                });
            }
            // seizeDone takes priority. Otherwise BattleModel.isWin picks between the two retry
            // popups, and both popups call reAtk.
            if (UserModel.User.miniTanChuong != null)
            {
                if (!UserModel.User.miniTanChuong.showSeize)
                {
                    UserModel.User.miniTanChuong.showSeize = true;
                    if (UserModel.User.miniTanChuong.seizeDone)
                    {
                        PopupConfirm.showYourSelf("Cướp thành công tàn chương " + GGDataBase.DB.getKungFu(kungfuRKNow).name, "Đóng", string.Empty, null, null, null, null);
                    }
                    else if (BattleModel.getInstance().isWin)
                    {
                        PopupConfirm.showYourSelf("Kẻ địch thất bại nhưng đã mang bí kíp võ công bỏ trốn!", "Thử lại", "Bỏ qua", reAtk, null, null, null);
                    }
                    else
                    {
                        PopupConfirm.showYourSelf("Không biết tự lượng sức, còn dám ăn cắp bí kíp võ công của ta!", "Thử lại", "Bỏ qua", reAtk, null, null, null);
                    }
                }
            }
            this.changeMode(MODE_SOUL);
            // When the soul list was never loaded, it is fetched and drawn on the KUNGFU_LIST_SOUL
            // reply; otherwise the cached souls are drawn immediately.
            if (!UserModel.User.getAllKungfuSoul)
            {
                Http.getKungfuSoulList();
            }
            else
            {
                fillSoul();
            }
        }

        // Use this for initialization
        void Start()
        {

        }

        // Update is called once per frame
        void Update()
        {

        }
    }
}
