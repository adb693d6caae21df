/*
 * Rolls one random yearly event, applies it to the counts kept by GameDataManager, and shows the
 * event in label_info until the player confirms it. Each time the object is enabled, SetUI draws
 * an amount and an event number. It then changes exactly one count: a unit total, the FangWu total
 * or one Buluo resource slot. It also saves a matching short news line in newText. ClickBtn_OK is
 * wired in Start to the child named OK_Button; it refreshes the main UI, resumes the month plan,
 * posts that news line and destroys the parent object.
 */
using UnityEngine;

public class NextYear_Action_Shijian_Panel : MonoBehaviour {

	/// <summary>
	/// Found in Start under the child named OK_Button and used only to attach the click handler.
	/// </summary>
	UIButton btn_OK;

	public UILabel label_info;

	/// <summary>
	/// Short news line written by SetUI and read by ClickBtn_OK; as a string field it is null until
	/// SetUI has run once.
	/// </summary>
	string newText;

	// Use this for initialization
	void Start () {
		// Transform.Find with a plain name looks only at direct children, so OK_Button must sit
		// directly under this object.
		btn_OK = this.transform.Find ("OK_Button").GetComponent<UIButton> ();
		// The NGUI EventDelegate finds ClickBtn_OK by its name string, so renaming that method
		// without changing this string leaves the button unbound.
		EventDelegate click = new EventDelegate (this, "ClickBtn_OK");
		btn_OK.onClick.Add (click);
	}

	/// <summary>
	/// Unity calls OnEnable before Start, so the event is applied and its text set before the
	/// button is wired. Every re-enable of this object applies one more event to the game data.
	/// </summary>
	void OnEnable(){
		SetUI ();
	}

	public void SetUI(){
		// The int overload of Random.Range excludes its upper bound, so num is between 10 and 99.
		int num = UnityEngine.Random.Range (10, 100);

		// The roll is between 0 and 49, and the branches below cover every one of those values.
		// Each call therefore applies exactly one event, and each event has a 1 in 50 chance.
		int probability = UnityEngine.Random.Range (0, 50);
		// Events 0 to 9 are losses. Each first clamps num to the current count, so a total that
		// starts non-negative cannot go below zero, and the message reports the clamped number.
		// Example: num 73 with a NongMin total of 40 sets num to 40, the total becomes 0 and the
		// text reports 40.
		if (probability == 0) {
			if (GameDataManager.GetNongMin_total () < num) {
				num = GameDataManager.GetNongMin_total ();
			}
			GameDataManager.SetNongMin_total (GameDataManager.GetNongMin_total () - num);

			label_info.text = "连日的暴雨，导致了山体滑坡，引发了泥石流冲击了村庄，造成了" + num + "个农民的死亡。";
			// The same number goes into the shorter newText, so the news feed and the label always
			// agree on the amount.
			newText = "我方减少了" + num + "个农民";
		} else if (probability == 1) {
			if (GameDataManager.GetNongMin_total () < num) {
				num = GameDataManager.GetNongMin_total ();
			}
			GameDataManager.SetNongMin_total (GameDataManager.GetNongMin_total () - num);

			label_info.text = "连日的干旱，天干物燥，火星点燃了周围的杂草，引发了火灾，造成了" + num + "个农民的死亡。";
			newText = "我方减少了" + num + "个农民";
		} else if (probability == 2) {
			// Events 2 and 3 apply the same clamp to the BuBing total. The branches come in pairs
			// that change one count and differ only in their message text.
			if (GameDataManager.GetBuBing_total () < num) {
				num = GameDataManager.GetBuBing_total ();
			}
			GameDataManager.SetBuBing_total (GameDataManager.GetBuBing_total () - num);

			label_info.text = "一只愤怒的野猪冲入了村镇，横冲直撞，冲击人群，造成了" + num + "个步兵的死亡。";
			newText = "我方减少了" + num + "个步兵";
		} else if (probability == 3) {
			if (GameDataManager.GetBuBing_total () < num) {
				num = GameDataManager.GetBuBing_total ();
			}
			GameDataManager.SetBuBing_total (GameDataManager.GetBuBing_total () - num);

			label_info.text = "天降冰雹，拳头大小的冰雹密密麻麻的袭击了村镇，造成了" + num + "个步兵的死亡。";
			newText = "我方减少了" + num + "个步兵";
		} else if (probability == 4) {
			//昨天豆角没炒熟，减少弓箭
			if (GameDataManager.GetGongBing_total () < num) {
				// Events 4 and 5 are the GongBing pair, clamped the same way.
				num = GameDataManager.GetGongBing_total ();
			}
			GameDataManager.SetGongBing_total (GameDataManager.GetGongBing_total () - num);

			label_info.text = "粗心的厨师未能将豆角炒熟，大面积的食物中毒，造成了" + num + "个弓兵的死亡。";
			newText = "我方减少了" + num + "个弓兵";
		} else if (probability == 5) {
			//部民游泳被食人鱼吃掉了，减少弓箭
			if (GameDataManager.GetGongBing_total () < num) {
				num = GameDataManager.GetGongBing_total ();
			}
			GameDataManager.SetGongBing_total (GameDataManager.GetGongBing_total () - num);

			label_info.text = "弓兵下河洗澡，遇到了附近食人鱼的袭击，造成了" + num + "个弓兵的死亡。";
			newText = "我方减少了" + num + "个弓兵";
		} else if (probability == 6) {
			// Events 6 and 7 are the QiBing pair. For example, num 50 with a QiBing total of 80
			// leaves 30 and reports 50.
			if (GameDataManager.GetQiBing_total () < num) {
				num = GameDataManager.GetQiBing_total ();
			}
			GameDataManager.SetQiBing_total (GameDataManager.GetQiBing_total () - num);

			label_info.text = "骑兵在摘桃子的时候，和猴王起了冲突，导致人猴大战，造成了" + num + "个骑兵的死亡。";
			newText = "我方减少了" + num + "个骑兵";
		} else if (probability == 7) {
			if (GameDataManager.GetQiBing_total () < num) {
				num = GameDataManager.GetQiBing_total ();
			}
			GameDataManager.SetQiBing_total (GameDataManager.GetQiBing_total () - num);

			label_info.text = "骑兵部民用木棍打枣树时，误打中大象的臀部，导致愤怒的象群开始踩踏村庄，造成了"+num+"个骑兵的死亡。";
			newText = "我方减少了" + num + "个骑兵";
		} else if (probability == 8) {
			//风雨交加，房屋倒塌
			if (GameDataManager.GetFangWu_total () < num) {
				// Events 8 and 9 are the FangWu pair, clamped the same way.
				num = GameDataManager.GetFangWu_total ();
			}
			GameDataManager.SetFangWu_total (GameDataManager.GetFangWu_total() - num);

			label_info.text = "风雨交加，雷电灾害造成了" + num + "座房屋的倒塌。";
			newText = "我方减少了" + num + "座房屋";
		} else if (probability == 9) {
			//风雨交加，房屋倒塌
			if (GameDataManager.GetFangWu_total () < num) {
				num = GameDataManager.GetFangWu_total ();
			}
			GameDataManager.SetFangWu_total (GameDataManager.GetFangWu_total() - num);

			label_info.text = "连日的倾盆大雨，导致了河流暴涨，冲垮了堤坝，造成了" + num + "座房屋的倒塌。";
			newText = "我方减少了" + num + "座房屋";
//--------增加---------
		} else if (probability == 10) {
			//吸引农民
			GameDataManager.SetNongMin_total (GameDataManager.GetNongMin_total () + num);

			// Events 10 to 19 are gains to the same five totals, two events each, in the order
			// NongMin, BuBing, GongBing, QiBing, FangWu. Gains have no cap, so the full drawn num
			// of 10 to 99 is added.
			label_info.text = "以德服人，你的英明领导下，美德传播四海，有"+num+"个农民慕名而来。";
			newText = "我方增加了" + num + "个农民";
		} else if (probability == 11) {
			//其他部落逃亡农民
			GameDataManager.SetNongMin_total (GameDataManager.GetNongMin_total () + num);

			label_info.text = "我方的厨师的优秀的厨艺，每次做饭时散发的美味，致使"+ num + "个农名加入我方。";
			newText = "我方增加了" + num + "个农民";

		} else if (probability == 12) {
			//已方战俘投降
			GameDataManager.SetBuBing_total (GameDataManager.GetBuBing_total () + num);

			label_info.text = "经过数天的劝导，晓以利害，" + num + "个步兵俘虏决定加入我方。";
			newText = "我方增加了" + num + "个步兵";
		} else if (probability == 13) {
			//电影僵尸来袭
			GameDataManager.SetBuBing_total (GameDataManager.GetBuBing_total () + num);

			label_info.text = "月朗星稀，乌鸦绕梁，墓地之处，还魂之夜，"+ num +"个死不闭目的步兵，从坟地里爬了出来，再次加入我方。";
			newText = "我方增加了" + num + "个步兵";
			
		} else if (probability == 14) {
			//医学提升、弓箭补充
			GameDataManager.SetGongBing_total (GameDataManager.GetGongBing_total () + num);

			label_info.text = "我方在医学领域的提高，促使了"+ num + "个本该去世的弓兵，突然康复，并从病床上一跃而起。";
			newText = "我方增加了" + num + "个弓兵";
		} else if (probability == 15) {
			//其他部落逃亡弓箭手
			GameDataManager.SetGongBing_total (GameDataManager.GetGongBing_total () + num);

			label_info.text = "清澈的湖水中，我方的年轻女子们纷纷下河洗澡，" + num + "个其他国家的弓兵，毅然决然的加入了我方。";
			newText = "我方增加了" + num + "个弓兵";
		} else if (probability == 16) {
			//其他部落逃亡骑兵
			GameDataManager.SetQiBing_total (GameDataManager.GetQiBing_total () + num);

			label_info.text = "在你的领导下，我国日益强大，有"+num+"个其他国家的骑兵慕名而来，加入了我方。";
			newText = "我方增加了" + num + "个骑兵";
		} else if (probability == 17) {
			//部落吃不饱，逃亡骑兵
			GameDataManager.SetQiBing_total (GameDataManager.GetQiBing_total () + num);

			label_info.text = "其他国家发生了严重的粮食短缺，" + num + "个骑兵为了一口饭吃，加入了我方。";
			newText = "我方增加了" + num + "个骑兵";
		} else if (probability == 18) {
			//房屋建造技术进步，扩充房屋
			GameDataManager.SetFangWu_total (GameDataManager.GetFangWu_total () + num);

			label_info.text = "我国在房屋建造方面有了提高，并修盖了"+num+"个新的住处。";
			newText = "我方增加了" + num + "座住屋";
		} else if (probability == 19) {
			GameDataManager.SetFangWu_total (GameDataManager.GetFangWu_total () + num);
			
			label_info.text = "新的材料的运用，使我国的住屋建造得到了提高，并修盖了"+num+"个新的住处。";
			newText = "我方增加了" + num + "座住屋";
//--------变少---------
		} else if (probability == 20) {
			//天灾旱灾
			if (GameDataManager.GetBuluo_resourceNum (0) < num) {
				num = GameDataManager.GetBuluo_resourceNum (0);
			}
			GameDataManager.SetBuluo_resourceNum (0, GameDataManager.GetBuluo_resourceNum (0) - num);

			label_info.text = "气候变化，我国境内发生了严重的旱灾，减少了"+num+"个食物。";
			newText = "我方减少了" + num + "个食物";
		} else if (probability == 21) {
			//蝗灾
			if (GameDataManager.GetBuluo_resourceNum (0) < num) {
				num = GameDataManager.GetBuluo_resourceNum (0);
			}
			GameDataManager.SetBuluo_resourceNum (0, GameDataManager.GetBuluo_resourceNum (0) - num);

			label_info.text = "很不幸的，大面积的蝗灾在我国境内爆发，减少了"+num+"个食物。";
			newText = "我方减少了" + num + "个食物";
		} else if (probability == 22) {
			//破坏天线山林
			if (GameDataManager.GetBuluo_resourceNum (1) < num) {
				// Slot 1 loss, clamped to the stored amount before it is subtracted.
				num = GameDataManager.GetBuluo_resourceNum (1);
			}
			GameDataManager.SetBuluo_resourceNum (1, GameDataManager.GetBuluo_resourceNum (1) - num);

			label_info.text = "环境的变化，我国的森林被沙漠化，减少了"+num+"个木材。";
			newText = "我方减少了" + num + "个木材";
		} else if (probability == 23) {
			//森林火灾
			if (GameDataManager.GetBuluo_resourceNum (1) < num) {
				num = GameDataManager.GetBuluo_resourceNum (1);
			}
			GameDataManager.SetBuluo_resourceNum (1, GameDataManager.GetBuluo_resourceNum (1) - num);

			label_info.text = "一场森林大火，使我国减少了"+num+"个木材。";
			newText = "我方减少了" + num + "个木材";

		} else if (probability == 24) {
			//地震
			if (GameDataManager.GetBuluo_resourceNum (2) < num) {
				// Slot 2 loss, clamped the same way.
				num = GameDataManager.GetBuluo_resourceNum (2);
			}
			GameDataManager.SetBuluo_resourceNum (2, GameDataManager.GetBuluo_resourceNum (2) - num);
			
			label_info.text = "一场地震严重破坏了我国的一处石料场，减少了"+num+"个石料。";
			newText = "我方减少了" + num + "个石料";
		} else if (probability == 25) {
			//风化
			if (GameDataManager.GetBuluo_resourceNum (2) < num) {
				num = GameDataManager.GetBuluo_resourceNum (2);
			}
			GameDataManager.SetBuluo_resourceNum (2, GameDataManager.GetBuluo_resourceNum (2) - num);

			label_info.text = "环境的变化，使我国的一处采石地严重的被风化，减少了"+num+"个石料。";
			newText = "我方减少了" + num + "个石料";
		} else if (probability == 26) {
			//金矿产能下降
			if (GameDataManager.GetBuluo_resourceNum (3) < num) {
				// Slot 3 loss, clamped the same way.
				num = GameDataManager.GetBuluo_resourceNum (3);
			}
			GameDataManager.SetBuluo_resourceNum (3, GameDataManager.GetBuluo_resourceNum (3) - num);

			label_info.text = "过度的开发，导致我国一处金矿产能降低，减少了"+num+"个黄金。";
			newText = "我方减少了" + num + "个黄金";
		} else if (probability == 27) {
			//黄金掺假
			if (GameDataManager.GetBuluo_resourceNum (3) < num) {
				num = GameDataManager.GetBuluo_resourceNum (3);
			}
			GameDataManager.SetBuluo_resourceNum (3, GameDataManager.GetBuluo_resourceNum (3) - num);

			label_info.text = "在和其他国家发展海外贸易时被骗，减少了"+num+"个黄金。";
			newText = "我方减少了" + num + "个黄金";
		} else if (probability == 28) {
			//马瘟
			if (GameDataManager.GetBuluo_resourceNum (4) < num) {
				// Slot 4 loss, clamped the same way.
				num = GameDataManager.GetBuluo_resourceNum (4);
			}
			GameDataManager.SetBuluo_resourceNum (4, GameDataManager.GetBuluo_resourceNum (4) - num);

			label_info.text = "一场疯驴病的爆发，使我国减少了"+num+"个马匹。";
			newText = "我方减少了" + num + "个马匹";
		} else if (probability == 29) {
			if (GameDataManager.GetBuluo_resourceNum (4) < num) {
				num = GameDataManager.GetBuluo_resourceNum (4);
			}
			GameDataManager.SetBuluo_resourceNum (4, GameDataManager.GetBuluo_resourceNum (4) - num);

			label_info.text = "一邻国卑鄙的运用了异性相吸的原理，使用数匹母马成功勾引走了我方的"+num+"匹公马。";
			newText = "我方减少了" + num + "个马匹";
//--------变多---------
		} else if (probability == 30) {
			//降雨
			GameDataManager.SetBuluo_resourceNum (0, GameDataManager.GetBuluo_resourceNum (0) + num);

			// Events 30 to 39 add to slots 0 to 4, two events per slot, with no upper limit on the
			// result.
			label_info.text = "一场及时雨缓解了连续数月的旱灾，增加了"+num+"个食物。";
			newText = "我方增加了" + num + "个食物";
		} else if (probability == 31) {
			//放牧
			GameDataManager.SetBuluo_resourceNum (0, GameDataManager.GetBuluo_resourceNum (0) + num);

			label_info.text = "在野外意外的牵到了数只绵羊，增加了"+num+"个食物。";
			newText = "我方增加了" + num + "个食物";
		} else if (probability == 32) {
			//工具提高，伐木增产
			GameDataManager.SetBuluo_resourceNum (1, GameDataManager.GetBuluo_resourceNum (1) + num);

			label_info.text = "工具的提高，加快了伐木的速度，我方增加了"+num+"个木材。";
			newText = "我方增加了" + num + "个木材";
		} else if (probability == 33) {
			//运河增加效率
			GameDataManager.SetBuluo_resourceNum (1, GameDataManager.GetBuluo_resourceNum (1) + num);

			label_info.text = "使用运河来运送木材，提高了木材运输的速度，我方增加了"+num+"个木材。";
			newText = "我方增加了" + num + "个木材";
		} else if (probability == 34) {
			//战俘参加劳动、改进采石工具
			GameDataManager.SetBuluo_resourceNum (2, GameDataManager.GetBuluo_resourceNum (2) + num);

			label_info.text = "强迫战俘在石料场日夜劳作，我国增加了"+num+"个石料。";
			newText = "我方增加了" + num + "个石料";
		} else if (probability == 35) {
			//采石工具改进
			GameDataManager.SetBuluo_resourceNum (2, GameDataManager.GetBuluo_resourceNum (2) + num);
			
			label_info.text = "我方在石料开采方面的技术获得了提高，增加了"+num+"个石料。";
			newText = "我方增加了" + num + "个石料";
		} else if (probability == 36) {
			//灾民运动
			GameDataManager.SetBuluo_resourceNum (3, GameDataManager.GetBuluo_resourceNum (3) + num);


			label_info.text = "邻国发生了严重的饥荒，我国趁机向其兜售粮食，换回了"+num+"个黄金。";
			newText = "我方增加了" + num + "个黄金";
		} else if (probability == 37) {
			//附近部落兜售
			GameDataManager.SetBuluo_resourceNum (3, GameDataManager.GetBuluo_resourceNum (3) + num);


			label_info.text = "在我国的威胁下，附近的其他小的国家向我方屈服，获得了"+num+"个黄金。";
			newText = "我方增加了" + num + "个黄金";
		} else if (probability == 38) {
			//科学牧养
			GameDataManager.SetBuluo_resourceNum (4, GameDataManager.GetBuluo_resourceNum (4) + num);

			label_info.text = "我国在马匹的饲养方面获得了提高，得到了"+num+"个马匹。";
			newText = "我方增加了" + num + "个马匹";
		} else if (probability == 39) {
			//附近部落赠送
			GameDataManager.SetBuluo_resourceNum (4, GameDataManager.GetBuluo_resourceNum (4) + num);

			label_info.text = "为了表示友好，附近的游牧民族向我方赠送了"+num+"个马匹。";
			newText = "我方增加了" + num + "个马匹";
		} else if (probability == 40) {
			//开荒扩土，吸引邻国农民
			GameDataManager.SetNongMin_total (GameDataManager.GetNongMin_total () + num);

			// Events 40 to 49 give one more gain each to NongMin, BuBing, GongBing, QiBing, FangWu
			// and then slots 0 to 4. Every count therefore has three gain events against two loss
			// events.
			label_info.text = "开荒扩土，有"+num+"个邻国的农民自愿加入我国。";
			newText = "我方增加了" + num + "个农民";
		} else if (probability == 41) {
			//开荒扩土，招兵投效
			GameDataManager.SetBuBing_total (GameDataManager.GetBuBing_total () + num);

			label_info.text = "经过刻苦的训练，"+num+"个青年终于完成了全部的步兵训练，加入了我方。";
			newText = "我方增加了" + num + "个步兵";
		} else if (probability == 42) {
			//工坊发展，弓箭手投效
			GameDataManager.SetGongBing_total (GameDataManager.GetGongBing_total () + num);

			label_info.text = "我国工匠新制造了大批弓和箭，装配了"+num+"个弓兵，加入我方。";
			newText = "我方增加了" + num + "个弓兵";
		} else if (probability == 43) {
			//外贸，骑兵投效
			GameDataManager.SetQiBing_total (GameDataManager.GetQiBing_total () + num);

			label_info.text = "我方通过贸易新获得了大量马匹，成功装配了"+num+"个骑兵，加入了我方。";
			newText = "我方增加了" + num + "个骑兵";
		} else if (probability == 44) {
			//农庄开发，开垦新的房庄
			GameDataManager.SetFangWu_total (GameDataManager.GetFangWu_total () + num);

			label_info.text = "建筑材料的齐全，为补充住屋提供了可能，我方增加了"+num+"座住屋。";
			newText = "我方增加了" + num + "座住屋";
		} else if (probability == 45) {
			//扩大农田
			GameDataManager.SetBuluo_resourceNum (0, GameDataManager.GetBuluo_resourceNum (0) + num);

			label_info.text = "土豆和玉米的大面积推广，提高了食物的产量，我方增加了"+num+"个食物。";
			newText = "我方增加了" + num + "个食物";
		} else if (probability == 46) {
			//外贸购入木材
			GameDataManager.SetBuluo_resourceNum (1, GameDataManager.GetBuluo_resourceNum (1) + num);

			label_info.text = "通过对外贸易，从海外购买了大量的木材，我方增加了"+num+"个木材。";
			newText = "我方增加了" + num + "个木材";
		}else if (probability == 47) {
			//采石工具普及
			GameDataManager.SetBuluo_resourceNum (2, GameDataManager.GetBuluo_resourceNum (2) + num);

			label_info.text = "新型开采工具的推广和普及，提高了采石的效率，我方增加了"+num+"个石料。";
			newText = "我方增加了" + num + "个石料";
		} else if (probability == 48) {
			//探索发现新矿藏
			GameDataManager.SetBuluo_resourceNum (3, GameDataManager.GetBuluo_resourceNum (3) + num);

			label_info.text = "通过不断探索，我国境内一处新的黄金矿被发现，增加了"+num+"个黄金。";
			newText = "我方增加了" + num + "个黄金";
		} else if (probability == 49) {
			//发现水草肥美之处
			GameDataManager.SetBuluo_resourceNum (4, GameDataManager.GetBuluo_resourceNum (4) + num);

			label_info.text = "充足的水草，为放牧提供了便利条件，我方增加了"+num+"个马匹。";
			newText = "我方增加了" + num + "个马匹";
		}

	}


	/// <summary>
	/// Runs only from the OK button. The game data was already changed in SetUI, so this method
	/// only publishes the result and closes the panel.
	/// </summary>
	void ClickBtn_OK (){

		// Refreshes the main UI first so the totals shown there match the counts SetUI changed.
		GameDataManager.mainUI.UpdateUI ();

		// Returns control to NextYear_ActionManager so the next step of the month plan can run.
		NextYear_ActionManager.GetInstance ().MonthPlanContinue ();

		// Posts the short line, not the full label text, to the news feed.
		Buluo_News_Label.AddText (newText);

		// Removes the parent rather than only this object, so the parent and every child under it,
		// this panel included, are destroyed.
		Destroy(this.gameObject.transform.parent.gameObject);
	}
}
