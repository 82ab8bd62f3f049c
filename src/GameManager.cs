/*
 * Runs a single-room escape puzzle. Unity UI buttons call the public PushButton methods, which
 * read and set a set of private progress flags, show or hide scene objects, play a clip on one
 * AudioSource and post a bilingual message. The room is one wide panel (panelWalls) slid along x:
 * four walls sit at 0 to -3000, and close-up views at positive offsets are reached by hiding the
 * arrow buttons and revealed again by a Return button. Five four-dial combination locks share one
 * pattern: cycle a dial's index, swap its sprite, then test the whole combination. Progress is
 * gated in order: flags set by one step are what later methods check before they react.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

using UnityEngine.Advertisements;


public class GameManager : MonoBehaviour {

    /// <summary>
    /// Start replaces whatever is assigned here with the AudioSource on this GameObject, so that
    /// component must exist or every PlayOneShot call will fail.
    /// </summary>
    public AudioSource AS;   //サウンド再生装置
    /// <summary>
    /// Clip usage across the class: A marks a successful find or opened lock, P marks selecting an
    /// inventory icon, E accompanies every view change, and H or Q accompany refusals.
    /// </summary>
    public AudioClip A;		 //選択・取得音               
    public AudioClip B;		 //紙を入手した音
    public AudioClip C;		 //キーを押す音
    public AudioClip D;		 //エアコンをつける音
    public AudioClip E;		 //声１（階段を降りる音）
    public AudioClip F;		 //おうぎを開く音
    public AudioClip G;		 //オーブンを開く音
    public AudioClip H;		 //カギなしで扉を開けた音
    public AudioClip I;      //つまみを回す音
    public AudioClip J;      //絵にブロックをはめた音
    public AudioClip K;      //宝箱を開けた音       
    public AudioClip L;      //ゲームクリア音
    public AudioClip M;		 //声２（ありがとう）                      
    public AudioClip N;		 //声３（お願い！）            
    public AudioClip O;      //声４（よいしょっ）
    public AudioClip P;      //リュックをしまう音
    public AudioClip Q;      //カチカチ音

    /// <summary>
    /// Wall numbers run 1 to 4 so that wallNo can wrap between WALL_FRONT and WALL_LEFT.
    /// DisplayWall maps wall n to a panel x of -(n-1)*1000.
    /// </summary>
    public const int WALL_FRONT = 1;	//壁の数
    public const int WALL_RIGHT = 2;
    public const int WALL_BACK = 3;
    public const int WALL_LEFT = 4;
    /// <summary>
    /// These double as dial values for the number lock and as indices into buttonNumPic. The Return
    /// buttons also reuse NUM_ZERO to NUM_THREE as multipliers of 1000 for wall positions.
    /// </summary>
    public const int NUM_ZERO = 0;	//数字の数
    public const int NUM_ONE = 1;
    public const int NUM_TWO = 2;
    public const int NUM_THREE = 3;
    public const int NUM_FOUR = 4;
    public const int NUM_FIVE = 5;
    public const int NUM_SIX = 6;
    public const int NUM_SEVEN = 7;
    public const int NUM_EIGHT = 8;
    public const int NUM_NINE = 9;
    /// <summary>
    /// The knob dial only has three positions, so its values run 0 to 2 and index a three-sprite
    /// array.
    /// </summary>
    public const int TSUMAMI_ONE = 0;	//つまみの画像
    public const int TSUMAMI_TWO = 1;
    public const int TSUMAMI_THREE = 2;
    public const int NUM_ZERO_TAKA = 0;	//たから箱の数字の数
    public const int NUM_ONE_TAKA = 1;
    public const int NUM_TWO_TAKA = 2;
    public const int NUM_THREE_TAKA = 3;
    public const int NUM_FOUR_TAKA = 4;
    public const int NUM_FIVE_TAKA = 5;
    public const int NUM_SIX_TAKA = 6;
    public const int NUM_SEVEN_TAKA = 7;
    public const int NUM_EIGHT_TAKA = 8;
    public const int NUM_NINE_TAKA = 9;
    /// <summary>
    /// Fan dial values 0 to 3, in the order the dial steps through them and the order of
    /// buttonOugiPic.
    /// </summary>
    public const int OUGI_GREEN = 0;	//緑
    public const int OUGI_RED = 1;	//赤
    public const int OUGI_MIZU = 2;	//水色
    public const int OUGI_PINK = 3;	//ピンク
    /// <summary>
    /// Values 0 to 3 for the oven dial; they index buttonNobuPic in this order.
    /// </summary>
    public const int Nobu_ONE = 0;		//のぶ１
    public const int Nobu_TWO = 1;		//のぶ２
    public const int Nobu_Three = 2;	//のぶ3
    public const int Nobu_Four = 3;	//のぶ4

    //配列
    public GameObject[] buttonNum = new GameObject[4];	//数字ボタン
    /// <summary>
    /// Each puzzle array holds the four dial buttons whose Image sprite is swapped; dial index 0 to
    /// 3 matches the PushButton...1 to 4 methods.
    /// </summary>
    public GameObject[] buttonTsumami = new GameObject[4]; //つまみボタン
    public GameObject[] buttonTaka = new GameObject[4];	//たから箱数字ボタン
    public GameObject[] buttonOugi = new GameObject[4];	//おうぎボタン
    public GameObject[] buttonNobu = new GameObject[4];	//のぶボタン

    //画像
    public Sprite[] buttonNumPic = new Sprite[10];
    /// <summary>
    /// Sprite arrays must have at least as many entries as their dial has values (10, 3, 10, 4, 4),
    /// because the current value is used directly as the index.
    /// </summary>
    public Sprite[] buttonTsumamiPic = new Sprite[3];
    public Sprite[] buttonTakaPic = new Sprite[10];
    public Sprite[] buttonOugiPic = new Sprite[4];
    public Sprite[] buttonNobuPic = new Sprite[4];

    //ゲームオブジェクト
    public GameObject panelWalls;	//壁ぜんぶに親子付け
    public GameObject buttonRemote;				//リモコンが手に入る
    public GameObject buttonAir;				//リモコンでエアコンをオンにする
    public GameObject buttonRabbit;				//ウサギさんと話す
    public GameObject buttonDesk;				//机の引き出しを開ける
    public GameObject buttonPaper;				//ひみつのメモが手に入る
    public GameObject imageDenchi;				//電池画像
    public GameObject buttonDenchiIcon;			//電池アイコン
    public GameObject imageRemote;				//リモコン画像
    public GameObject buttonRemoteEnpty;		//リモコン電池入っていない
    public GameObject buttonHorseN;				//鍵が手に入る
    public GameObject buttonHorseS;				//英語（鍵がかかっている）
    public GameObject buttonRef;				//N横で待つ　好きな数字を入力して開ける
    public GameObject imageOmizu;				//お水がてに入る
    public GameObject buttonOmizuIcon;			//お水アイコン
    public GameObject buttonTable;				//テーブルが手に入る
    public GameObject buttonKitchen;			//ニンジンが手に入る
    public GameObject imageBanana;				//ニンジン画像
    public GameObject buttonBananaIcon;			//ニンジンアイコン
    public GameObject buttonBlock;				//ブロックが手に入る
    public GameObject buttonBlockIcon;			//ブロックアイコン
    public GameObject buttonBlockImage;			//ブロック画像
    public GameObject buttonPicture;			//4枚目に行く
    public GameObject buttonPictureBlock;		//ブロックをはめると、宝箱が現れる
    public GameObject imagePicture;				//宝箱が現れる
    public GameObject buttonTakara;				//キャリーバッグが手に入る
    public GameObject imageTakaraEnpty;			//宝箱中身なし
    public GameObject buttonCarryIcon;			//キャリーバッグアイコン（ウサギさんに与える）
    public GameObject buttonCarryBagImage;		//キャリーバッグ画像
    public GameObject buttonKey;				//ウサギさんに入ってもらう
    public GameObject buttonKeyIcon;			//鍵アイコン
    public GameObject buttonKeyImage;			//鍵画像
    public GameObject buttonRock;				//すでにキャリーバッグの中にウサギさんがいる
    public GameObject buttonDoor;				//家出る時はブロック
    public GameObject buttonLeft;				//左へ
    public GameObject buttonRight;				//右へ
    public GameObject buttonReturn1;			//1枚目に戻る
    public GameObject buttonReturn2;			//2枚目に戻る
    public GameObject buttonReturn3;			//3枚目に戻る
    public GameObject buttonReturn4;			//4枚目に戻る
    public GameObject buttonRemoIcon;			//リモコンアイコン（エアコンを入れる）
    public GameObject buttonMessage;			//ウサギさん声１２３
    public GameObject buttonMessageText;		//ウサギさんメッセージ用テキスト
    public GameObject buttonHint;				//ヒントボタン

    /// <summary>
    /// Changed only by PushButtonLeft and PushButtonRight. Close-up views and Return buttons move
    /// the panel without touching it, so a Return button must restore the wall that was showing
    /// when the close-up opened.
    /// </summary>
    private int wallNo;	//現在、何枚目の壁にいるか(1-4)

    /// <summary>
    /// "doesHave" flags record that an item was found or a step done; they never go back to false
    /// once set in this class.
    /// </summary>
    private bool doesHaveRemote;	//リモコンを手にしたかどうか
    private bool doesOkAir;			//エアコンオンしたかどうか
    private bool doesHaveDenchi;	//電池を手にしたかどうか
    private bool doesHaveOmizu;		//水を手にしたかどうか
    private bool doesHaveBlock;		//ブロックを手にしたかどうか
    private bool doesHaveBanana;	//バナナを手にしたかどうか
    private bool doesHaveRabbitBag;	//キャリーバッグに入る
    private bool doesHaveKey;		//鍵を手にしたかどうか
    private bool doesHaveGenkan;	//玄関に行く準備が出来ている

    /// <summary>
    /// "doesHaveItem" flags record whether the found item's icon is currently selected. Each icon
    /// press toggles its flag, and several can be selected at once.
    /// </summary>
    private bool doesHaveItemRemo;	//リモコンアイテムを持っているかどうか
    private bool doesHaveItemDenchi;//電池アイテムを持っているかどうか
    private bool doesHaveItemOmizu;	//水アイテムを持っているかどうか
    private bool doesHaveItemBanana;//バナナアイテムを持っているかどうか
    private bool doesHaveItemBlock;	//ブロックアイテムを持っているかどうか
    private bool doesHaveItemBag;	//キャリーバッグアイテムを持っているかどうか
    private bool doesHaveItemKey;	//鍵アイテムを持っているかどうか

    /// <summary>
    /// These let the rabbit give a reward once and then repeat a reminder line on later taps.
    /// </summary>
    private bool doesRabbitAir;		//ウサギさんとエアコンの話をしたか
    private bool doesRabbitOmizu;	//ウサギさんと水の話をしたか
    private bool doesRabbitBanana;	//ウサギさんとバナナ（差し出ず）の話をしたか

    /// <summary>
    /// Set by the first door-lock hint so later hint presses show the second line instead.
    /// </summary>
    private bool doesHint;        //ヒントが２度でたか


    /// <summary>
    /// Current value of each of the four dials per lock, in the same index as the matching button
    /// and sprite arrays.
    /// </summary>
    private int[] buttonNumber = new int[4];		//数字の数
    private int[] buttonTsumamiNum = new int[4];		//つまみの数
    private int[] buttonTakaNum = new int[4];		//たから箱の数
    private int[] buttonOugiNum = new int[4];		//おうぎの数
    private int[] buttonNobuNum = new int[4];		//のぶの数

    // Use this for initialization
    void Start()
    {

        wallNo = WALL_FRONT;	//入口の前の壁から始まる

        doesHaveRemote = false;
        doesOkAir = false;
        doesHaveItemRemo = false;
        doesHaveDenchi = false;
        doesHaveItemDenchi = false;
        doesHaveOmizu = false;
        doesHaveItemOmizu = false;
        doesHaveBanana = false;
        doesHaveItemBanana = false;
        doesHaveBlock = false;
        doesHaveItemBlock = false;
        doesHaveRabbitBag = false;
        doesHaveItemBag = false;
        doesHaveKey = false;
        doesHaveItemKey = false;
        doesRabbitAir = false;
        doesRabbitOmizu = false;
        doesRabbitBanana = false;
        doesHint = false;

        // Overrides the inspector value so sounds always come from this object's own AudioSource.
        AS = GetComponent<AudioSource>();

        //ボタン数字の初期化
        buttonNumber[0] = NUM_ZERO;
        // All dials start at index 0, so reaching a target value n takes n presses; for example,
        // digit 8 on the number lock takes eight presses of that dial.
        buttonNumber[1] = NUM_ZERO;
        buttonNumber[2] = NUM_ZERO;
        buttonNumber[3] = NUM_ZERO;
        //おうぎ数字の初期化
        buttonOugiNum[0] = NUM_ZERO;
        buttonOugiNum[1] = NUM_ZERO;
        buttonOugiNum[2] = NUM_ZERO;
        buttonOugiNum[3] = NUM_ZERO;
        //のぶ数字の初期化
        buttonNobuNum[0] = NUM_ZERO;
        buttonNobuNum[1] = NUM_ZERO;
        buttonNobuNum[2] = NUM_ZERO;
        buttonNobuNum[3] = NUM_ZERO;
        //たから箱の数
        buttonTakaNum[0] = NUM_ZERO;
        buttonTakaNum[1] = NUM_ZERO;
        buttonTakaNum[2] = NUM_ZERO;
        buttonTakaNum[3] = NUM_ZERO;
        //つまみの数
        buttonTsumamiNum[0] = NUM_ZERO;
        buttonTsumamiNum[1] = NUM_ZERO;
        buttonTsumamiNum[2] = NUM_ZERO;
        buttonTsumamiNum[3] = NUM_ZERO;


    }

    // Update is called once per frame
    void Update()
    {

    }

    /// <summary>
    /// Uses the Unity Ads API; when no ad is ready the call does nothing, so hints are shown
    /// whether or not an ad plays.
    /// </summary>
    public void ShowAd()
    {
        if (Advertisement.IsReady())
        {
            Advertisement.Show();
        }
    }

    /// <summary>
    /// Each of the four wrappers forwards its own dial index (0 to 3) and plays the oven sound
    /// after the dial has been updated.
    /// </summary>
    public void PushButtonNobu1()
    {

        ChangeButtonNobu(0);
        AS.PlayOneShot(G);
    }

    public void PushButtonNobu2()
    {

        ChangeButtonNobu(1);
        AS.PlayOneShot(G);
    }

    public void PushButtonNobu3()
    {

        ChangeButtonNobu(2);
        AS.PlayOneShot(G);
    }

    public void PushButtonNobu4()
    {

        ChangeButtonNobu(3);
        AS.PlayOneShot(G);
    }

    /// <summary>
    /// Steps one oven dial through 0 to 3, updates its sprite, then tests the whole combination.
    /// </summary>
    private void ChangeButtonNobu(int buttonNo)
    {
        // The dial value is stored before the sprite is set, so the image always shows the stored
        // value.
        buttonNobuNum[buttonNo]++;
        // Wraps after the last value; for example, 3 becomes 4, which is above Nobu_Four, so the
        // dial returns to 0.
        if (buttonNobuNum[buttonNo] > Nobu_Four)
        {
            buttonNobuNum[buttonNo] = Nobu_ONE;
        }
        // The new value picks the sprite directly, so buttonNobuPic must have an entry at index 3.
        buttonNobu[buttonNo].GetComponent<Image>().sprite = buttonNobuPic[buttonNobuNum[buttonNo]];

        // The combination is tested after every press; the target values are 2, 1, 0, 2 for dials
        // 0 to 3.
        if (buttonNobuNum[0] == Nobu_Three && buttonNobuNum[1] == Nobu_TWO && buttonNobuNum[2] == Nobu_ONE && buttonNobuNum[3] == Nobu_Three)
        {
            AS.PlayOneShot(A);
            // Any system language other than Japanese gets the English text; the same split is
            // used for every message in this class.
            if (Application.systemLanguage != SystemLanguage.Japanese)
            {
                DisplayMessage("The oven opened.\nI found a carrot.");
            }
            else
            {
                DisplayMessage("オーブンが開いた。\nニンジンを見つけた。");
            }
            // Marks the carrot as found. The rabbit, the kitchen and table close-ups, and the hint
            // chain all check this flag afterwards.
            doesHaveBanana = true;
            imageBanana.SetActive(true);
            buttonBananaIcon.SetActive(true);

        }

    }

    /// <summary>
    /// The four fan wrappers pass dial indices 0 to 3 and play the fan-opening sound.
    /// </summary>
    public void PushButtonOugi1()
    {

        ChangeButtonOugi(0);
        AS.PlayOneShot(F);
    }

    public void PushButtonOugi2()
    {

        ChangeButtonOugi(1);
        AS.PlayOneShot(F);
    }

    public void PushButtonOugi3()
    {

        ChangeButtonOugi(2);
        AS.PlayOneShot(F);
    }

    public void PushButtonOugi4()
    {

        ChangeButtonOugi(3);
        AS.PlayOneShot(F);
    }

    /// <summary>
    /// Same cycle-and-test pattern as the oven lock, over four fan colours.
    /// </summary>
    private void ChangeButtonOugi(int buttonNo)
    {
        buttonOugiNum[buttonNo]++;
        // PINK is the highest value, so stepping past it returns the dial to GREEN (0).
        if (buttonOugiNum[buttonNo] > OUGI_PINK)
        {
            buttonOugiNum[buttonNo] = OUGI_GREEN;
        }
        buttonOugi[buttonNo].GetComponent<Image>().sprite = buttonOugiPic[buttonOugiNum[buttonNo]];

        // The target is PINK, GREEN, MIZU, RED, that is, values 3, 0, 2, 1.
        if (buttonOugiNum[0] == OUGI_PINK && buttonOugiNum[1] == OUGI_GREEN && buttonOugiNum[2] == OUGI_MIZU && buttonOugiNum[3] == OUGI_RED)
        {
            AS.PlayOneShot(A);
            if (Application.systemLanguage != SystemLanguage.Japanese)
            {
                DisplayMessage("The refrigerator opened.\nI found a cup of water.");
            }
            else
            {
                DisplayMessage("冷蔵庫が開いた。\nお水を見つけた。");
            }
            // The water flag unlocks the rabbit's second reward and closes the horse and
            // refrigerator close-ups.
            doesHaveOmizu = true;
            imageOmizu.SetActive(true);
            buttonOmizuIcon.SetActive(true);

        }
    }

    /// <summary>
    /// The four knob wrappers pass dial indices 0 to 3 and play the knob-turning sound.
    /// </summary>
    public void PushButtonTsumami1()
    {

        ChangeButtonTsumami(0);
        AS.PlayOneShot(I);
    }

    public void PushButtonTsumami2()
    {

        ChangeButtonTsumami(1);
        AS.PlayOneShot(I);
    }

    public void PushButtonTsumami3()
    {

        ChangeButtonTsumami(2);
        AS.PlayOneShot(I);
    }

    public void PushButtonTsumami4()
    {

        ChangeButtonTsumami(3);
        AS.PlayOneShot(I);
    }

    /// <summary>
    /// Knob dials only have three positions, so they wrap every three presses.
    /// </summary>
    private void ChangeButtonTsumami(int buttonNo)
    {
        buttonTsumamiNum[buttonNo]++;
        // For example, value 2 becomes 3, which is above TSUMAMI_THREE, so the dial returns to 0.
        if (buttonTsumamiNum[buttonNo] > TSUMAMI_THREE)
        {
            buttonTsumamiNum[buttonNo] = TSUMAMI_ONE;
        }
        buttonTsumami[buttonNo].GetComponent<Image>().sprite = buttonTsumamiPic[buttonTsumamiNum[buttonNo]];

        // The target is values 1, 0, 1, 2. From the all-zero start, that is one, zero, one and two
        // presses on dials 0 to 3.
        if (buttonTsumamiNum[0] == TSUMAMI_TWO
            && buttonTsumamiNum[1] == TSUMAMI_ONE
            && buttonTsumamiNum[2] == TSUMAMI_TWO
            && buttonTsumamiNum[3] == TSUMAMI_THREE)
        {
            if (Application.systemLanguage != SystemLanguage.Japanese)
            {
                DisplayMessage("There was a noise to\n open the door key.");
            }
            else
            {
                DisplayMessage("鍵が開く音がした。");
            }
            // This is the only place doesHaveGenkan becomes true, and PushButtonDoor checks it
            // before leading to the clear scene.
            doesHaveGenkan = true;
            // Hides the key icon once the lock has been opened.
            buttonKeyIcon.SetActive(false);
            AS.PlayOneShot(K);

        }

    }
    /// <summary>
    /// The four number wrappers pass dial indices 0 to 3 and play the key-press sound.
    /// </summary>
    public void PushButtonNum1()
    {

        ChangeButtonNum(0);
        AS.PlayOneShot(C);
    }

    public void PushButtonNum2()
    {

        ChangeButtonNum(1);
        AS.PlayOneShot(C);
    }

    public void PushButtonNum3()
    {

        ChangeButtonNum(2);
        AS.PlayOneShot(C);
    }

    public void PushButtonNum4()
    {

        ChangeButtonNum(3);
        AS.PlayOneShot(C);
    }

    /// <summary>
    /// Decimal digit dial: cycles 0 to 9 and tests the code after each press.
    /// </summary>
    private void ChangeButtonNum(int buttonNo)
    {
        buttonNumber[buttonNo]++;
        // For example, 9 becomes 10, which is above NUM_NINE, so the digit returns to 0.
        if (buttonNumber[buttonNo] > NUM_NINE)
        {
            buttonNumber[buttonNo] = NUM_ZERO;
        }
        // buttonNumPic must hold ten sprites, one for each digit.
        buttonNum[buttonNo].GetComponent<Image>().sprite = buttonNumPic[buttonNumber[buttonNo]];

        // The code is 8, 4, 6, 3 on dials 0 to 3.
        if (buttonNumber[0] == NUM_EIGHT && buttonNumber[1] == NUM_FOUR && buttonNumber[2] == NUM_SIX && buttonNumber[3] == NUM_THREE)
        {
            AS.PlayOneShot(A);
            // The battery flag enables the battery icon and closes the desk and paper close-ups.
            doesHaveDenchi = true;
            if (Application.systemLanguage != SystemLanguage.Japanese)
            {
                DisplayMessage("The drawer opened.\nI found a battery.");
            }
            else
            {
                DisplayMessage("引き出しが開いた。\n電池を見つけた。");
            }

            imageDenchi.SetActive(true);
            buttonDenchiIcon.SetActive(true);

        }

    }

    /// <summary>
    /// The treasure-box wrappers pass dial indices 0 to 3 and reuse the key-press sound of the
    /// number lock.
    /// </summary>
    public void PushButtonTakara1()
    {

        ChangeButtonTakara(0);
        AS.PlayOneShot(C);
    }

    public void PushButtonTakara2()
    {

        ChangeButtonTakara(1);
        AS.PlayOneShot(C);
    }

    public void PushButtonTakara3()
    {

        ChangeButtonTakara(2);
        AS.PlayOneShot(C);
    }

    public void PushButtonTakara4()
    {

        ChangeButtonTakara(3);
        AS.PlayOneShot(C);
    }

    /// <summary>
    /// A second 0 to 9 digit lock with its own state and sprites, independent of the number lock.
    /// </summary>
    private void ChangeButtonTakara(int buttonNo)
    {
        buttonTakaNum[buttonNo]++;
        // For example, 9 becomes 10, which is above NUM_NINE_TAKA, so the digit returns to
        // NUM_ZERO_TAKA.
        if (buttonTakaNum[buttonNo] > NUM_NINE_TAKA)
        {
            buttonTakaNum[buttonNo] = NUM_ZERO_TAKA;
        }
        buttonTaka[buttonNo].GetComponent<Image>().sprite = buttonTakaPic[buttonTakaNum[buttonNo]];

        // The code is 5, 3, 2, 6 on dials 0 to 3.
        if (buttonTakaNum[0] == NUM_FIVE_TAKA
            && buttonTakaNum[1] == NUM_THREE_TAKA
            && buttonTakaNum[2] == NUM_TWO_TAKA
            && buttonTakaNum[3] == NUM_SIX_TAKA)
        {
            AS.PlayOneShot(A);
            if (Application.systemLanguage != SystemLanguage.Japanese)
            {
                DisplayMessage("I found a carry bag.");
            }
            else
            {
                DisplayMessage("キャリーバッグを手に入れた。");
            }

            // After this, PushButtonTakara no longer opens the close-up, and the bag icon can be
            // selected.
            doesHaveRabbitBag = true;
            buttonTakara.SetActive(false);
            imageTakaraEnpty.SetActive(true);
            buttonCarryIcon.SetActive(true);
            buttonCarryBagImage.SetActive(true);

        }

    }

    /// <summary>
    /// Tapping the enlarged bag picture dismisses it; OnLeftRight also hides it when a close-up is
    /// left.
    /// </summary>
    public void PushButtonCarryBagImage()
    {
        buttonCarryBagImage.SetActive(false);
    }

    /// <summary>
    /// Tapping the enlarged key picture dismisses it; ClearButtons also hides it when the wall
    /// changes.
    /// </summary>
    public void PushButtonKeyImage()
    {
        buttonKeyImage.SetActive(false);
    }
    /// <summary>
    /// This is the only route to ClearScene. The sound is started just before the scene load, and
    /// this object outlives the load until the clip has played, so the sound is not cut off.
    /// </summary>
    public void PushButtonDoor()
    {
        // Reaches the clear scene only after the knob combination has set doesHaveGenkan.
        if (doesHaveGenkan)
        {
            AS.PlayOneShot(L);
            DontDestroyOnLoad(gameObject);
            Destroy(gameObject, L.length);
            SceneManager.LoadScene("ClearScene");
        }
        else
        {
            // Otherwise the door stays shut with a refusal message and sound.
            if (Application.systemLanguage != SystemLanguage.Japanese)
            {
                DisplayMessage("I'm not ready to go.");
            }
            else
            {
                DisplayMessage("お出かけの準備が\nできていないよ。");
            }
            AS.PlayOneShot(H);
        }

    }

    /// <summary>
    /// Opens the locked close-up only while the key icon is selected.
    /// </summary>
    public void PushButtonRock()
    {
        // This tests the selection flag, not just possession, so a found key that is not selected
        // is refused.
        if (doesHaveItemKey)
        {
            AS.PlayOneShot(K);
            ClearLeftRight();
            buttonReturn4.SetActive(true);
            buttonMessage.SetActive(false);    //メッセージ消す
            // Positions at multiples of 1000 on the positive side hold the close-up views; this
            // one is at 11000 and returns to the fourth wall.
            panelWalls.transform.localPosition = new Vector3(11000, 0, 0); //真ん中に移動
        }
        else
        {
            if (Application.systemLanguage != SystemLanguage.Japanese)
            {
                DisplayMessage("It is locked.");
            }
            else
            {
                DisplayMessage("鍵がかかっている。");
            }
            AS.PlayOneShot(H);
        }
    }

    /// <summary>
    /// Available after the rabbit's third reward turns buttonBlock on; picking it up hides the
    /// button so it cannot be taken twice.
    /// </summary>
    public void PushButtonBlock()
    {
        AS.PlayOneShot(A);
        // This only marks the block as found; the block icon still has to be selected before
        // PushButtonPictureBlock accepts it.
        doesHaveBlock = true;
        buttonBlock.SetActive(false);
        if (Application.systemLanguage != SystemLanguage.Japanese)
        {
            DisplayMessage("I found a block.");
        }
        else
        {
            DisplayMessage("ブロックを手に入れた。");
        }

        buttonBlockIcon.SetActive(true);
        buttonBlockImage.SetActive(true);

    }

    /// <summary>
    /// Dismisses the enlarged block picture; ClearButtons also hides it on a wall change.
    /// </summary>
    public void PushButtonBlockImage()
    {
        buttonBlockImage.SetActive(false);
    }

    /// <summary>
    /// The treasure-box close-up opens only until the bag is found; after that, taps do nothing.
    /// </summary>
    public void PushButtonTakara()
    {
        if (doesHaveRabbitBag == false)
        {
            AS.PlayOneShot(E);
            ClearLeftRight();
            buttonReturn2.SetActive(true);
            // The treasure-box view sits at 10000 and returns to wall 2 via buttonReturn2.
            panelWalls.transform.localPosition = new Vector3(10000, 0, 0); //真ん中に移動
        }
    }

    /// <summary>
    /// The picture close-up has no gate and can always be opened; it sits at 9000.
    /// </summary>
    public void PushButtonPicture()
    {
        AS.PlayOneShot(E);
        ClearLeftRight();
        buttonReturn2.SetActive(true);
        panelWalls.transform.localPosition = new Vector3(9000, 0, 0); //真ん中に移動
    }

    /// <summary>
    /// Needs the block icon selected. Without it, the player only gets a hint that a block would
    /// fit.
    /// </summary>
    public void PushButtonPictureBlock()
    {
        // The icon is not selected (or no block is held).
        if (doesHaveItemBlock == false)
        {
            if (Application.systemLanguage != SystemLanguage.Japanese)
            {
                DisplayMessage("One block is about to enter.");
            }
            else
            {
                DisplayMessage("ブロックを入れられそうだ。");
            }

        }
        else
        {
            if (Application.systemLanguage != SystemLanguage.Japanese)
            {
                DisplayMessage("I put on a block.\nA treasure box appeared.");
            }
            else
            {
                DisplayMessage("ブロックを入れた。\n宝箱が現れた！");
            }

            // Reveals the treasure box and its button, which is where the treasure-box digit lock
            // is reached.
            imagePicture.SetActive(true);
            buttonBlockIcon.SetActive(false);
            AS.PlayOneShot(J);
            // buttonTakara is hidden again once the bag is taken.
            buttonTakara.SetActive(true);
        }

    }

    /// <summary>
    /// The kitchen close-up at 8000 stays reachable until the carrot is found, and returns to wall
    /// 1.
    /// </summary>
    public void PushButtonKitchen()
    {
        if (doesHaveBanana == false)
        {
            AS.PlayOneShot(E);
            ClearLeftRight();
            buttonReturn1.SetActive(true);
            panelWalls.transform.localPosition = new Vector3(8000, 0, 0); //真ん中に移動
        }


    }

    /// <summary>
    /// The table close-up at 7000 shares the carrot gate with the kitchen and also returns to wall
    /// 1.
    /// </summary>
    public void PushButtonTable()
    {
        if (doesHaveBanana == false)
        {
            AS.PlayOneShot(E);
            ClearLeftRight();
            buttonReturn1.SetActive(true);
            panelWalls.transform.localPosition = new Vector3(7000, 0, 0); //真ん中に移動
        }


    }

    /// <summary>
    /// The horse close-ups are gated by the water flag; the north one at 5000 returns to wall 4.
    /// </summary>
    public void PushButtonHorseN()
    {
        if (doesHaveOmizu == false)
        {
            AS.PlayOneShot(E);
            ClearLeftRight();
            buttonReturn4.SetActive(true);
            panelWalls.transform.localPosition = new Vector3(5000, 0, 0); //真ん中に移動
        }


    }

    /// <summary>
    /// The south horse close-up at 6000 returns to wall 2, unlike its counterpart.
    /// </summary>
    public void PushButtonHorseS()
    {
        if (doesHaveOmizu == false)
        {
            AS.PlayOneShot(E);
            ClearLeftRight();
            buttonReturn2.SetActive(true);
            panelWalls.transform.localPosition = new Vector3(6000, 0, 0); //真ん中に移動
        }

    }

    /// <summary>
    /// The refrigerator close-up at 4000 returns to wall 1 and closes once the water is found.
    /// </summary>
    public void PushButtonRef()
    {
        if (doesHaveOmizu == false)
        {
            AS.PlayOneShot(E);
            ClearLeftRight();
            buttonReturn1.SetActive(true);
            panelWalls.transform.localPosition = new Vector3(4000, 0, 0); //真ん中に移動
        }
    }

    /// <summary>
    /// The desk close-up at 1000 closes once the battery has been found.
    /// </summary>
    public void PushButtonDesk()
    {
        if (doesHaveDenchi == false)
        {
            AS.PlayOneShot(E);
            ClearLeftRight();
            buttonReturn2.SetActive(true);
            panelWalls.transform.localPosition = new Vector3(1000, 0, 0); //真ん中に移動
        }

    }

    /// <summary>
    /// The paper close-up at 2000 is gated like the desk.
    /// </summary>
    public void PushButtonPaper()
    {
        if (doesHaveDenchi == false)
        {
            ClearLeftRight();
            buttonReturn2.SetActive(true);
            panelWalls.transform.localPosition = new Vector3(2000, 0, 0); //真ん中に移動
            // Plays the paper sound instead of the usual view-change sound.
            AS.PlayOneShot(B);
        }

    }

    /// <summary>
    /// The rabbit's reply is picked by the first matching branch, in order. If none match, for
    /// example when the water is found but its icon is not selected, the tap has no effect.
    /// </summary>
    public void PushButtonRabbit()
    {

        // Before the remote is assembled, the rabbit asks for the air conditioner.
        if (doesHaveRemote == false)
        {

            if (Application.systemLanguage != SystemLanguage.Japanese)
            {
                DisplayMessage("I don't feel like going out\nbecause it is hot.");
            }
            else
            {
                DisplayMessage("暑くて出かける気になれないよ。\n エアコン入れてよ～。");
            }

            AS.PlayOneShot(N);
        }
        else if (doesOkAir == false)
        {
            if (Application.systemLanguage != SystemLanguage.Japanese)
            {
                DisplayMessage("Please turn on the air conditioner.");
            }
            else
            {
                DisplayMessage("エアコンお願い！");
            }

            AS.PlayOneShot(N);
        }
        else if (doesOkAir == true && doesHaveOmizu == false)
        {
            // The first tap after the air is on gives the horse buttons; later taps repeat the
            // request for water.
            if (doesRabbitAir == false)	//はじめて
            {
                if (Application.systemLanguage != SystemLanguage.Japanese)
                {
                    DisplayMessage("Thank you!\nI picked it up.");
                }
                else
                {
                    DisplayMessage("ありがとう！\nこれ拾ったよ!");
                }

                // These buttons are how the horse close-ups become reachable at all.
                buttonHorseN.SetActive(true);
                buttonHorseS.SetActive(true);
                // Marks the reward as given so it is not shown again.
                doesRabbitAir = true;	//話した事做す
                AS.PlayOneShot(M);
            }
            else                      //次回話しかけると、次のメッセージ
            {
                if (Application.systemLanguage != SystemLanguage.Japanese)
                {
                    DisplayMessage("I want to drink water.");
                }
                else
                {
                    DisplayMessage("お水飲みたいよ～。");
                }

                AS.PlayOneShot(N);
            }
        }
        else if (doesHaveItemOmizu == true && doesHaveBanana == false)
        {
            // Handing over water (icon selected) reveals the table once; later taps ask for food.
            if (doesRabbitOmizu == false)
            {
                if (Application.systemLanguage != SystemLanguage.Japanese)
                {
                    DisplayMessage("Thank you!!\nI got out of the table.");
                }
                else
                {
                    DisplayMessage("ありがとう!! 助かったよ！\nテーブルを出したよ!");
                }

                // Makes the table close-up reachable.
                buttonTable.SetActive(true);
                buttonOmizuIcon.SetActive(false);
                doesRabbitOmizu = true;
                AS.PlayOneShot(M);
            }
            else
            {
                if (Application.systemLanguage != SystemLanguage.Japanese)
                {
                    DisplayMessage("I'm hungry.");
                }
                else
                {
                    DisplayMessage("お腹空いたよ～。");
                }

                AS.PlayOneShot(N);
            }
        }
        else if (doesHaveItemBanana == true && doesHaveRabbitBag == false)
        {
            // Handing over the carrot reveals the block once; later taps ask for the carry bag.
            if (doesRabbitBanana == false)
            {
                if (Application.systemLanguage != SystemLanguage.Japanese)
                {
                    DisplayMessage("Thank you!\nI will give this to you.");
                }
                else
                {
                    DisplayMessage("ありがとう！\nお礼にこれあげるよ!");
                }

                buttonBananaIcon.SetActive(false);
                // The block button appears only through this branch.
                buttonBlock.SetActive(true);
                doesRabbitBanana = true;
                AS.PlayOneShot(M);

            }
            else
            {
                if (Application.systemLanguage != SystemLanguage.Japanese)
                {
                    DisplayMessage("I need a carry bag to go out.");
                }
                else
                {
                    DisplayMessage("お出かけするには、\nバッグが必要だよ!");
                }

                AS.PlayOneShot(N);
            }
        }
        else if (doesHaveItemBag == true)
        {
            // With the bag selected, the rabbit leaves its spot and buttonKey appears, which
            // PushButtonKey uses to set doesHaveKey.
            if (Application.systemLanguage != SystemLanguage.Japanese)
            {
                DisplayMessage("You are ready to go out.\nI will enter the carry bag.");
            }
            else
            {
                DisplayMessage("お出かけできる準備出来たね！\nバッグに入るね！");
            }

            buttonCarryIcon.SetActive(false);
            buttonRabbit.SetActive(false);
            // The rabbit button is hidden, so this final branch can run only once.
            buttonKey.SetActive(true);
            AS.PlayOneShot(M);
            AS.PlayOneShot(O);
        }

    }

    /// <summary>
    /// Walks the same progress flags in order and shows the hint for the first unfinished step,
    /// trying an ad each time. For example, at the start every flag is false, so the first branch
    /// (the battery hint) is shown.
    /// </summary>
    public void PushButtonHint()
    {
        // The battery step comes first, so this check has to stay at the head of the chain.
        if (doesHaveDenchi == false)
        {
            ShowAd();
            if (Application.systemLanguage != SystemLanguage.Japanese)
            {
                DisplayMessage("Let's replace month with a number.");
            }
            else
            {
                DisplayMessage("英語の意味が分かれば。。");
            }


        }
        else if (doesOkAir == false)
        {
            ShowAd();
            if (Application.systemLanguage != SystemLanguage.Japanese)
            {
                DisplayMessage("Find a remote control and turn on the air conditioner.");
            }
            else
            {
                DisplayMessage("リモコンを見つけて\nエアコンをつけよう。");
            }


        }
        else if (doesRabbitAir == false)
        {
            ShowAd();
            if (Application.systemLanguage != SystemLanguage.Japanese)
            {
                DisplayMessage("Let's talk to the rabbit");
            }
            else
            {
                DisplayMessage("うさぎさんに、話そう。");
            }


        }
        else if (doesHaveOmizu == false)
        {
            ShowAd();
            if (Application.systemLanguage != SystemLanguage.Japanese)
            {
                DisplayMessage("English in horse figurine,\nsign in refrigerator.");
            }
            else
            {
                DisplayMessage("馬の置物に英語が書いてある。。\n冷蔵庫の記号。。");
            }


        }
        else if (doesRabbitOmizu == false)
        {
            ShowAd();
            if (Application.systemLanguage != SystemLanguage.Japanese)
            {
                DisplayMessage("Let's give water to the rabbit.");
            }
            else
            {
                DisplayMessage("うさぎさんに\nお水をあげよう。");
            }


        }
        else if (doesHaveBanana == false)
        {
            ShowAd();
            if (Application.systemLanguage != SystemLanguage.Japanese)
            {
                DisplayMessage("The direction of the carrot of the table.");
            }
            else
            {
                DisplayMessage("テーブルのニンジンに\n注目しよう。");
            }


        }
        else if (doesRabbitBanana == false)
        {
            ShowAd();
            if (Application.systemLanguage != SystemLanguage.Japanese)
            {
                DisplayMessage("Let's give carrots to a rabbit.");
            }
            else
            {
                DisplayMessage("うさぎさんに\nニンジンをあげよう。");
            }


        }
        else if (doesHaveRabbitBag == false)
        {
            ShowAd();
            if (Application.systemLanguage != SystemLanguage.Japanese)
            {
                DisplayMessage("Let's put a block in a picture.");
            }
            else
            {
                DisplayMessage("絵にブロックをはめると。。");
            }


        }
        else if (doesHaveKey == false)
        {
            ShowAd();
            if (Application.systemLanguage != SystemLanguage.Japanese)
            {
                DisplayMessage("Let's have a rabbit take a carry bag.");
            }
            else
            {
                DisplayMessage("うさぎさんに\nバッグに入ってもらおう。");
            }


        }
        else if (doesHaveGenkan == false)
        {
            // Once the door lock is open (doesHaveGenkan), no branch matches and pressing Hint
            // does nothing, not even an ad.
            if (doesHint == false)
            {
                ShowAd();
                if (Application.systemLanguage != SystemLanguage.Japanese)
                {
                    DisplayMessage("What is related to color is in the room.");
                }
                else
                {
                    DisplayMessage("色に関係するものが。。");
                }

                // From now on the second door-lock hint is shown on every press.
                doesHint = true;
            }
            else
            {
                ShowAd();
                if (Application.systemLanguage != SystemLanguage.Japanese)
                {
                    DisplayMessage("What is related to the length is in the room.");
                }
                else
                {
                    DisplayMessage("長さに関係するものが部屋に。。");
                }

            }
        }
    }

    /// <summary>
    /// Called from buttonKey, which is shown only by the rabbit's last branch; it hides itself so
    /// the key is taken once.
    /// </summary>
    public void PushButtonKey()
    {
        AS.PlayOneShot(A);
        if (Application.systemLanguage != SystemLanguage.Japanese)
        {
            DisplayMessage("I got the key.");
        }
        else
        {
            DisplayMessage("鍵を手に入れた!");
        }

        buttonKey.SetActive(false);
        buttonKeyIcon.SetActive(true);
        buttonKeyImage.SetActive(true);
        // Possession alone does not open PushButtonRock; the key icon must also be selected.
        doesHaveKey = true;
    }

    /// <summary>
    /// Does nothing once the air is on. Before that, the remote icon must be selected to switch it
    /// on.
    /// </summary>
    public void PushButtonAir()
    {
        if (doesOkAir == false)
        {
            // Remote not selected: only the clicking sound and a hint.
            if (doesHaveItemRemo == false)
            {
                AS.PlayOneShot(Q);
                if (Application.systemLanguage != SystemLanguage.Japanese)
                {
                    DisplayMessage("If there is a remote control.");
                }
                else
                {
                    DisplayMessage("リモコンがあれば。。");
                }

            }
            else
            {
                if (Application.systemLanguage != SystemLanguage.Japanese)
                {
                    DisplayMessage("I turned on the air conditioner.");
                }
                else
                {
                    DisplayMessage("エアコンをつけた！");
                }

                buttonRemoIcon.SetActive(false);
                // Unlocks the rabbit's first reward branch.
                doesOkAir = true;
                AS.PlayOneShot(D);
            }
        }
    }

    /// <summary>
    /// The remote close-up at 3000 returns to wall 3 and closes once the remote is assembled.
    /// </summary>
    public void PushButtonRemote()
    {
        if (doesHaveRemote == false)
        {
            AS.PlayOneShot(E);
            ClearLeftRight();
            buttonReturn3.SetActive(true);
            panelWalls.transform.localPosition = new Vector3(3000, 0, 0); //真ん中に移動
        }
    }

    /// <summary>
    /// Needs the battery icon selected; loading it creates the usable remote.
    /// </summary>
    public void PushButtonRemoEnpty()
    {
        // The battery is not selected (or not found yet).
        if (doesHaveItemDenchi == false)
        {
            AS.PlayOneShot(Q);
            if (Application.systemLanguage != SystemLanguage.Japanese)
            {
                DisplayMessage("Battery is not loaded");
            }
            else
            {
                DisplayMessage("電池が入っていない。");
            }

        }
        else
        {
            AS.PlayOneShot(A);
            if (Application.systemLanguage != SystemLanguage.Japanese)
            {
                DisplayMessage("I put the Batteries.\nI got a remote control.");
            }
            else
            {
                DisplayMessage("電池を入れた。\nリモコンを手に入れた。");
            }

            // Sets the remote flag, which closes the remote close-up, moves the rabbit past its
            // first reply and enables the remote icon.
            doesHaveRemote = true;
            buttonRemote.SetActive(false);
            buttonRemoIcon.SetActive(true);
            buttonDenchiIcon.SetActive(false);
            imageRemote.SetActive(true);
        }
    }

    /// <summary>
    /// Toggles selection of the key icon once the key is held, with a sound only when selecting.
    /// The other icon methods below follow the same pattern for their own items.
    /// </summary>
    public void PushButtonKeyIcon()
    {
        if (doesHaveKey)
        {
            if (doesHaveItemKey == false)
            {
                AS.PlayOneShot(P);
                doesHaveItemKey = true;
            }
            else
            {
                doesHaveItemKey = false;
            }
        }
    }

    /// <summary>
    /// Bag icon selection, needed for the rabbit's final branch.
    /// </summary>
    public void PushButtonCarryIcon()
    {
        if (doesHaveRabbitBag)
        {
            if (doesHaveItemBag == false)
            {
                AS.PlayOneShot(P);
                doesHaveItemBag = true;
            }
            else
            {
                doesHaveItemBag = false;
            }
        }
    }

    /// <summary>
    /// Block icon selection, needed by PushButtonPictureBlock.
    /// </summary>
    public void PushButtonBlockIcon()
    {
        if (doesHaveBlock)
        {
            if (doesHaveItemBlock == false)
            {
                AS.PlayOneShot(P);
                doesHaveItemBlock = true;
            }
            else
            {
                doesHaveItemBlock = false;
            }
        }
    }

    /// <summary>
    /// Remote icon selection, needed by PushButtonAir.
    /// </summary>
    public void PushButtonRemoIcon()
    {
        if (doesHaveRemote)
        {
            if (doesHaveItemRemo == false)
            {
                AS.PlayOneShot(P);
                doesHaveItemRemo = true;
            }
            else
            {
                doesHaveItemRemo = false;
            }
        }
    }

    /// <summary>
    /// Battery icon selection, needed by PushButtonRemoEnpty.
    /// </summary>
    public void PushButtonDenchiIcon()
    {
        if (doesHaveDenchi)
        {
            if (doesHaveItemDenchi == false)
            {
                AS.PlayOneShot(P);
                doesHaveItemDenchi = true;
            }
            else
            {
                doesHaveItemDenchi = false;
            }
        }
    }

    /// <summary>
    /// Water icon selection, needed by the rabbit's water branch.
    /// </summary>
    public void PushButtonOmizuIcon()
    {
        if (doesHaveOmizu)
        {
            if (doesHaveItemOmizu == false)
            {
                AS.PlayOneShot(P);
                doesHaveItemOmizu = true;
            }
            else
            {
                doesHaveItemOmizu = false;
            }
        }
    }

    /// <summary>
    /// Carrot icon selection, needed by the rabbit's carrot branch.
    /// </summary>
    public void PushButtonBananaIcon()
    {
        if (doesHaveBanana)
        {
            if (doesHaveItemBanana == false)
            {
                AS.PlayOneShot(P);
                doesHaveItemBanana = true;
            }
            else
            {
                doesHaveItemBanana = false;
            }
        }
    }

    /// <summary>
    /// Each Return button puts the panel back on its wall (NUM_n times 1000, negated, which gives
    /// 0, -1000, -2000 or -3000) and restores the arrows. It hides only itself, since only one is
    /// shown per close-up.
    /// </summary>
    public void PushButtonReturn1()
    {
        // x = 0 is the first wall, the same value DisplayWall uses for WALL_FRONT.
        panelWalls.transform.localPosition = new Vector3(NUM_ZERO * 1000, 0, 0); //真ん中に移動
        OnLeftRight();
        buttonReturn1.SetActive(false);
        AS.PlayOneShot(E);
    }

    public void PushButtonReturn2()
    {
        panelWalls.transform.localPosition = new Vector3(-NUM_ONE * 1000, 0, 0); //真ん中に移動
        OnLeftRight();
        buttonReturn2.SetActive(false);
        AS.PlayOneShot(E);
    }

    public void PushButtonReturn3()
    {
        panelWalls.transform.localPosition = new Vector3(-NUM_TWO * 1000, 0, 0); //真ん中に移動
        OnLeftRight();
        buttonReturn3.SetActive(false);
        AS.PlayOneShot(E);
    }

    public void PushButtonReturn4()
    {
        panelWalls.transform.localPosition = new Vector3(-NUM_THREE * 1000, 0, 0); //真ん中に移動
        OnLeftRight();
        buttonReturn4.SetActive(false);
        AS.PlayOneShot(E);
    }

    /// <summary>
    /// Hides the arrows while a close-up is open, so wallNo cannot change until a Return button is
    /// pressed.
    /// </summary>
    private void ClearLeftRight()
    {
        buttonLeft.SetActive(false);
        buttonRight.SetActive(false);
    }

    /// <summary>
    /// Besides restoring the arrows, this clears the message and the bag picture left over from the
    /// close-up.
    /// </summary>
    private void OnLeftRight()
    {
        buttonLeft.SetActive(true);
        buttonRight.SetActive(true);
        buttonMessage.SetActive(false);
        buttonCarryBagImage.SetActive(false);
    }

    /// <summary>
    /// Steps clockwise through the walls, then refreshes the panel and clears the overlays.
    /// </summary>
    public void PushButtonRight()
    {
        // For example, wall 4 becomes 5, which is above WALL_LEFT, so it wraps back to 1.
        wallNo++;
        if (wallNo > WALL_LEFT)
        {
            wallNo = WALL_FRONT;
        }
        DisplayWall();
        ClearButtons();
        AS.PlayOneShot(E);
    }

    /// <summary>
    /// Steps the other way; for example, wall 1 becomes 0, which is below WALL_FRONT, so it wraps
    /// to 4.
    /// </summary>
    public void PushButtonLeft()
    {
        wallNo--;
        if (wallNo < WALL_FRONT)
        {
            wallNo = WALL_LEFT;
        }
        DisplayWall();
        ClearButtons();
        AS.PlayOneShot(E);
    }

    /// <summary>
    /// Called on every wall change so that messages and enlarged item pictures do not carry over to
    /// the next wall.
    /// </summary>
    private void ClearButtons()
    {
        buttonMessage.SetActive(false);    //メッセージ消す
        buttonBlockImage.SetActive(false);  //ブロック画像消す
        buttonKeyImage.SetActive(false);  //鍵画像消す

    }

    /// <summary>
    /// Every message goes through here: the panel is shown and its text is replaced, so only the
    /// latest message is visible.
    /// </summary>
    private void DisplayMessage(string mes)
    {
        buttonMessage.SetActive(true);     //メッセージ表示
        // buttonMessageText must carry a UI Text component.
        buttonMessageText.GetComponent<Text>().text = mes;
    }


    /// <summary>
    /// Maps wallNo to the panel position; this is the only view change driven by wallNo.
    /// </summary>
    private void DisplayWall()
    {
        // A wallNo outside 1 to 4 matches no case and leaves the panel where it is, but Left and
        // Right keep it in range.
        switch (wallNo)
        {
            case WALL_FRONT:
                panelWalls.transform.localPosition = new Vector3(0, 0, 0); //真ん中に移動
                break;
            case WALL_RIGHT:
                panelWalls.transform.localPosition = new Vector3(-1 * 1000, 0, 0); //真ん中に移動
                break;
            case WALL_BACK:
                panelWalls.transform.localPosition = new Vector3(-2 * 1000, 0, 0); //真ん中に移動
                break;
            case WALL_LEFT:
                panelWalls.transform.localPosition = new Vector3(-3 * 1000, 0, 0); //真ん中に移動
                break;
        }

    }

}
