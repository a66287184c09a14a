// Events, mini games, quests, achievements, chat and messages: each screen opened the way the home
// screen and its menus open it, filled from the stand-in servers' answers (stubs/Servers/data).
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;
using static Tests.TestGame;

namespace Tests
{
    public class EventTests
    {
        /// <summary>
        /// A reward counts as shown once any PopupGif exists.
        /// </summary>
        private static bool RewardShown()
        {
            return Object.FindObjectOfType<PopupGif>() != null;
        }

        /// <summary>Opens the events popup from the home screen and waits for the login event's rows.</summary>
        private static Cell7DaysLoginReward[] AtLoginEvent()
        {
            LogInToHome().EventClick();
            // The login event is taken as filled once its three day rows exist.
            Until(() => Cells<Cell7DaysLoginReward>().Count() == 3);
            return Cells<Cell7DaysLoginReward>().ToArray();
        }

        [Fact]
        public void EventsPopupShowsTheLoginEventAndClaimsItsReward()
        {
            Cell7DaysLoginReward[] cells = AtLoginEvent();
            // Day 1 can be claimed. Day 3 is not reached yet, so its button is hidden and its
            // status reads "Chưa đạt".
            Cell7DaysLoginReward first = cells.Single(c => c.m_TextTitle.text == "Ngày thứ 1");
            Assert.True(first.m_GoButtonAction.activeSelf);
            Cell7DaysLoginReward notReached = cells.Single(c => c.m_TextTitle.text == "Ngày thứ 3");
            Assert.False(notReached.m_GoButtonAction.activeSelf);
            Assert.Equal("Chưa đạt", notReached.m_TextStatus.text);

            first.ButtonActionClick();
            Until(RewardShown);
            Assert.Equal(25000, UserModel.User.baseInfo.silver);
            // The log must hold the claim request with event 7, user 1001 and the session.
            Assert.Contains("claimLogin7?e=7&u=1001&s=session", TestGame.Log.ToString());
            Assert.Empty(TestGame.Exceptions());
        }

        [Fact]
        public void RefusedLoginRewardShowsTheServersReasonAndKeepsTheButton()
        {
            Cell7DaysLoginReward second = AtLoginEvent().Single(c => c.m_TextTitle.text == "Ngày thứ 2");

            // The server refuses day 2's claim. Its reason is toasted, the button stays and no
            // reward popup opens.
            second.ButtonActionClick();
            Until(() => Toasted("Chưa đến ngày nhận quà"));
            Assert.True(second.m_GoButtonAction.activeSelf);
            Assert.False(RewardShown());
            Assert.Empty(TestGame.Exceptions());
        }

        [Fact]
        public void GroupedEventsShareOneTabThatOpensTheirFirstEvent()
        {
            AtLoginEvent();
            PopupGameEvents popup = Object.FindObjectOfType<PopupGameEvents>();
            // Two tab buttons stand for three events because grouped events share the second tab.
            Assert.Equal(2, popup.m_LstTabButton.Count);

            // The shared tab opens its first event, the spending one, and the login rows
            // disappear.
            popup.m_LstTabButton[1].GetComponent<ButtonTabEvent>().OnClick();
            Until(() => Cells<CellRewardAccumulatedEvent>().Any(c => c.m_TextTitle.text == "Tiêu 100 vàng"));
            Assert.Empty(Cells<Cell7DaysLoginReward>());

            // Event 9 has its own inner tab. Opening it only toasts, since its event is not
            // supported.
            Cells<ButtonTabEvent>().Single(t => t.m_EventId == 9).OnClick();
            Until(() => Toasted("Sự kiện không được hỗ trợ ở phiên bản này!"));
            Assert.Empty(TestGame.Exceptions());
        }

        [Fact]
        public void AchievementSceneListsDailyQuestsAndTakesTheCheckIn()
        {
            LogInToHome().onAchievementClick();
            Until(() => Cells<ItemQuestController>().Count() == 2);
            AchievementScene scene = Object.FindObjectOfType<AchievementScene>();
            // The check-in button is waited for separately because it shows only after the
            // check-in answer arrives.
            Until(() => Field<GameObject>(scene, "m_BtnDiemdanh").activeSelf);

            scene.onDiemdanhClick();
            Until(RewardShown);
            // todayReceived is static. After the check-in it reads 1 and the check-in button
            // hides.
            Assert.Equal(1, AchievementScene.todayReceived);
            Assert.False(Field<GameObject>(scene, "m_BtnDiemdanh").activeSelf);
            Assert.Equal(21000, UserModel.User.baseInfo.silver);
            Assert.Empty(TestGame.Exceptions());
        }

        [Fact]
        public void DailyQuestRewardIsReceived()
        {
            LogInToHome().onAchievementClick();
            Until(() => Cells<ItemQuestController>().Any(q => Field<Text>(q, "m_TextTitle").text == "Đánh 3 trận"));
            ItemQuestController done = Cells<ItemQuestController>().First(q => Field<Text>(q, "m_TextTitle").text == "Đánh 3 trận");
            // The quest is done, so its receive button shows.
            Assert.True(Field<GameObject>(done, "m_BtnReceive").activeSelf);

            done.onReceiveClick();
            Until(RewardShown);
            Assert.Equal(20500, UserModel.User.baseInfo.silver);
            // Receiving the reward also brings newAchie down to 0.
            Assert.Equal(0, UserModel.User.newAchie);
            Assert.Empty(TestGame.Exceptions());
        }

        [Fact]
        public void DailyQuestIsSkippedForGold()
        {
            LogInToHome().onAchievementClick();
            Until(() => Cells<ItemQuestController>().Any(q => Field<Text>(q, "m_TextTitle").text == "Nâng cấp tướng 5 lần"));
            ItemQuestController open = Cells<ItemQuestController>().First(q => Field<Text>(q, "m_TextTitle").text == "Nâng cấp tướng 5 lần");
            Assert.True(Field<GameObject>(open, "m_BtnChange").activeSelf);

            // Skipping costs 20 gold after the confirm, leaving 480.
            open.onChangeClick();
            Confirm("Bạn muốn bỏ qua nhiệm vụ này với <color=yellow>20 vàng</color> không?");
            Until(() => UserModel.User.baseInfo.gold == 480);
            Assert.Empty(TestGame.Exceptions());
        }

        [Fact]
        public void Quest7DaysOpensTodaysTabAndReceivesItsReward()
        {
            LogInToHome().Quest7DaysClick();
            Until(() => Cells<ItemQuestController>().Any(q => Field<Text>(q, "m_TextTitle").text == "Đăng nhập ngày 2"));
            Assert.Equal(new[] { 0, 1, 2 }, GGDataBase.DB.dataMiniGame.tab7Days.Keys.ToArray());
            // Days count from 0: today's tab (1), holding the second day's login, reads day 2.
            Assert.Contains("NGÀY 2", TextOf(Cells<Tab7Days>().Single(t => t.tabId == 1), "m_txtNgay"));
            ItemQuestController quest = Cells<ItemQuestController>().First(q => Field<Text>(q, "m_TextTitle").text == "Đăng nhập ngày 2");

            quest.onReceiveClick();
            Until(RewardShown);
            Assert.Equal(22000, UserModel.User.baseInfo.silver);
            Assert.Empty(TestGame.Exceptions());
        }

        [Fact]
        public void LuckySpinShowsTurnsAndSpins()
        {
            LogInToHome().LuckySpinClick();
            PopupLuckySpin spin = null;
            // m_TextTurn shows the turns left, 3 at the start.
            Until(() => (spin = Object.FindObjectOfType<PopupLuckySpin>()) != null && Field<Text>(spin, "m_TextTurn").text == "3");

            spin.onSpinClick();
            Until(RewardShown);
            Assert.Equal("2", Field<Text>(spin, "m_TextTurn").text);
            Assert.Equal(23000, UserModel.User.baseInfo.silver);
            Assert.Empty(TestGame.Exceptions());
        }

        [Fact]
        public void LuckySpinStopsWhenTheTurnsAreUsedUp()
        {
            LogInToHome().LuckySpinClick();
            PopupLuckySpin spin = null;
            Until(() => (spin = Object.FindObjectOfType<PopupLuckySpin>()) != null && Field<Text>(spin, "m_TextTurn").text == "3");
            for (int turn = 2; turn >= 0; turn--)
            {
                spin.onSpinClick();
                // Until runs inside each pass, so the captured loop variable still holds that
                // pass's value: 2, 1 and then 0.
                Until(() => Field<Text>(spin, "m_TextTurn").text == turn.ToString());
            }

            spin.onSpinClick();
            Until(() => Toasted("Bạn đã hết lượt quay"));
            // The fourth spin, with no turns left, only toasts. The log must show exactly three
            // 2601 requests, counted as the split pieces minus one.
            Assert.Equal(3, TestGame.Log.ToString().Split("request action= 2601").Length - 1);
        }

        [Fact]
        public void WorldChatShowsHistoryAndSendsAMessage()
        {
            LogInToHome();
            // Tab 0 opens the world chat, whose answered history holds one message.
            PopupChatControl.ShowYoursefl(0, null);
            Until(() => Cells<ChatItem>().Any(c => Field<Text>(c, "m_TextMessage").text == "Chào mọi người"));
            PopupChatControl chat = Object.FindObjectOfType<PopupChatControl>();

            chat.input_chat.text = "Xin chào";
            chat.onSendClick();
            // The input is cleared once the send is answered. The world list then holds 2
            // messages, and item 9's count drops to 2.
            Until(() => chat.input_chat.text == string.Empty);
            Assert.Equal(2, MiniModel.Instance.lstChatWorld.Count);
            Assert.Equal(2, UserModel.getInstance().getItemUse(9).count);

            // The cross-server tab (141.json, 142.json: one loudspeaker left).
            Object.Destroy(chat.gameObject);
            PopupChatControl.ShowYoursefl(PopupChatControl.TAB_LINK_SERVER, null);
            Until(() => (chat = Object.FindObjectOfType<PopupChatControl>()) != null && Cells<ChatItem>().Any(c => Field<Text>(c, "m_TextMessage").text == "Ai đi lôi đài?"));
            chat.input_chat.text = "Xin chào";
            chat.onSendClick();
            Until(() => chat.input_chat.text == string.Empty);
            Assert.Equal(4, MiniModel.Instance.lstChatLinkServer.Count);
            // The cross-server send uses up another loudspeaker, leaving 1.
            Assert.Equal(1, UserModel.getInstance().getItemUse(9).count);

            // The support tab, pressed in the open popup: only the loudspeaker box hides, and the
            // support rows show (25.json), then the message sent there with its answer (26.json).
            PressTab(chat.TabGroup, PopupChatControl.TAB_SUPPORT);
            Until(() => Cells<ChatItem>().Any(c => Field<Text>(c, "m_TextMessage").text == "Quà đã được gửi vào hộp thư"));
            Assert.True(chat.gameObject.activeSelf);
            Assert.False(chat.loaNumber.transform.parent.gameObject.activeSelf);
            chat.input_chat.text = "Xin chào";
            chat.onSendClick();
            Until(() => chat.input_chat.text == string.Empty);
            Assert.Equal(new[] { "Tôi không nhận được quà", "Quà đã được gửi vào hộp thư", "Xin chào", "Chào bạn, bạn cần hỗ trợ gì?" },
                Cells<ChatItem>().Select(c => Field<Text>(c, "m_TextMessage").text));
            Assert.Empty(TestGame.Exceptions());
        }

        [Fact]
        public void ChallengeIsPostedToTheWorldChat()
        {
            LogInToHome();
            PopupChatControl.ShowYoursefl(0, null);
            Until(() => MiniModel.Instance.lstChatWorld.Count == 1);

            Object.FindObjectOfType<PopupChatControl>().ChallengeClick();
            // A predicate that is never true makes RunUntil run the game up to 0.3 so the confirm
            // popup can open.
            TestGame.RunUntil(() => false, 0.3);
            PopupChatConfirmControl confirm = Object.FindObjectOfType<PopupChatConfirmControl>();
            Field<InputField>(confirm, "m_InputMessage").text = "Ai dám <b>đấu</b>?";
            confirm.onConfirmClick();
            // The test passes once the post lands in the world list and the confirm popup has
            // closed.
            Until(() => MiniModel.Instance.lstChatWorld.Count == 2 && Object.FindObjectOfType<PopupChatConfirmControl>() == null);
            Assert.Empty(TestGame.Exceptions());
        }

        /// <summary>Opens the mini-game screen as the home menu does; its first tab is the slot machine.</summary>
        private static SlotMachineScript AtSlotMachine()
        {
            HomeScene home = LogInToHome();
            // The slot machine is ready once its bet label reads 10.
            home.LoadScene("MiniGameScene");
            SlotMachineScript slot = null;
            Until(() => (slot = Object.FindObjectOfType<SlotMachineScript>()) != null && slot.cuocLb.text == "10");
            return slot;
        }

        [Fact]
        public void SlotMachineSpinsForTheBetAndShowsTheWin()
        {
            SlotMachineScript slot = AtSlotMachine();
            Assert.Equal("100000", slot.jackpotLb.text);

            slot.PullHandle();
            Until(() => slot.thuongLb.text == "40");
            Assert.Equal("100040", slot.jackpotLb.text);
            // One pull takes the jackpot from 100000 to 100040 and the gold to 530.
            Assert.Equal(530, UserModel.User.baseInfo.gold);
            // The sound object plays the spin's sound.
            Assert.Contains(Object.FindObjectOfType<GGSoundManagerEditor>().GetComponentsInChildren<AudioSource>(), source => source.isPlaying && source.clip == slot.spinAudio);
            // The answer stops every reel on card 2.
            CardSpinScript[] results = Object.FindObjectsOfType<SlotScript>().Select(reel => reel.goCardResult.GetComponent<CardSpinScript>()).ToArray();
            Assert.Equal(3, results.Length);
            Assert.All(results, card => Assert.Equal(2, card.getCardId()));
            // Each result card must also have a sprite set for card 2.
            Assert.All(results, card => Assert.NotNull(Field<Image>(card, "m_ImgCard").sprite));
            Assert.Empty(TestGame.Exceptions());
        }

        [Fact]
        public void SlotMachineListsTheJackpotWinners()
        {
            AtSlotMachine().topJackpot();
            Until(() => Cells<TopJackpotItem>().Count() == 2);
            // The top popup shows the jackpot with a dot separator.
            Assert.Equal("100.040", Field<Text>(Object.FindObjectOfType<PopupTopJackpot>(), "m_TextJackpot").text);
            Assert.Empty(TestGame.Exceptions());
        }

        [Fact]
        public void HomeShowsTheLoginMessagesOneByOne()
        {
            LogInToHome();
            // The popup is read right after LogInToHome, without a wait.
            PopupListMessage popup = Object.FindObjectOfType<PopupListMessage>();
            Assert.Equal("Chào mừng đến với máy chủ thử nghiệm!", Field<Text>(popup, "m_TextMessage").text);
            Assert.Equal("1/1", Field<Text>(popup, "m_TextPage").text);

            // One next click per system message pages past the last one, which closes the popup.
            for (int i = 0; i < UserModel.getInstance().listMsgSystem.Count; i++)
            {
                popup.onNextClick();
            }
            Until(() => Object.FindObjectOfType<PopupListMessage>() == null);
            Assert.Empty(TestGame.Exceptions());
        }
    }
}
