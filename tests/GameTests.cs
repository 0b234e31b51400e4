using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

// The stand-in's state is static, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each job of the game, played through the scripts as Engine joins them (50 frames = 1 s).
public class GameTests
{
    /// <summary>
    /// xUnit creates a new instance for each test, so this runs before every test. Reset also loads
    /// the empty scene, which is why tests that load no scene expect the name "".
    /// </summary>
    public GameTests()
    {
        Engine.Reset();
        MoneyDestroy_.score = 0;
        Time_.Time = 120;
        Time_.TimeString_ = "2";
        Time1_.Time = 120;
        Time1_.TimeString_ = "1";
    }

    /// <summary>
    /// Creates an object at (x, y, 0) with the given tag, Untagged by default, so an object named
    /// Player does not get the Player tag unless it is passed.
    /// </summary>
    static GameObject Make(string name, float x = 0, float y = 0, string tag = "Untagged")
    {
        var made = new GameObject(name) { tag = tag };
        made.transform.position = new Vector3(x, y, 0);
        return made;
    }

    /// <summary>
    /// Compares x and y to three decimal places, which absorbs float error from summing 0.02 s
    /// steps; z is not checked.
    /// </summary>
    static void AssertAt(float x, float y, GameObject made)
    {
        Assert.Equal(x, made.transform.position.x, 3);
        Assert.Equal(y, made.transform.position.y, 3);
    }

    static string Scene => SceneManager.GetActiveScene().name;

    /// <summary>
    /// The closing Step runs Menu's Start before the caller clicks, as the scene's first frame
    /// would.
    /// </summary>
    static (Button start, Button exit) BuildMenu()
    {
        var menu = Make("Menu").AddComponent<Menu>();
        var start = Make("Start").AddComponent<Button>();
        var exit = Make("Exit").AddComponent<Button>();
        Engine.Set(menu, "StartButton_", start);
        Engine.Set(menu, "ExitButton_", exit);
        Engine.Step();
        return (start, exit);
    }

    [Fact]
    public void MenuStartLoadsLevel1()
    {
        // What an earlier game left: 14 coins and both clocks run out.
        MoneyDestroy_.score = 14;
        Time_.Time = Time1_.Time = 0;
        Time_.TimeString_ = Time1_.TimeString_ = "0";
        // Start is expected to undo the leftovers: the texts below read a score of 0 and the
        // clocks' first strings, 2 and 1.
        BuildMenu().start.onClick.Invoke();
        Assert.Equal("Level1", Scene);

        var player = Make("Player", 9, 9);
        player.AddComponent<MoneyDestroy_>();
        player.AddComponent<Time_>();
        player.AddComponent<Time1_>();
        // A trigger with a plain Wall must neither move the player nor change the scene.
        Engine.Send("OnTriggerEnter2D", player, Make("Wall"));
        Engine.Step();
        Assert.Equal("Level1", Scene);
        AssertAt(9, 9, player);
        // The texts come in component order (MoneyDestroy_, Time_, then Time1_) because Step calls
        // OnGUI script by script.
        Assert.Equal(new[] { "Score: 0 / 14 coins", "Time: 2 min(s)", "Time: 1 min" }, Engine.Shown);
    }

    [Fact]
    public void MenuExitQuitsAndNoFramePlaysAfter()
    {
        var exit = BuildMenu().exit;
        var coin = Make("coin").AddComponent<RotMoney_>();
        exit.onClick.Invoke();
        // Step ends its loop once Quitting is set, so none of the five frames runs and the coin
        // keeps its rotation of 0.
        Engine.Step(5);
        Assert.True(Engine.Quitting);
        Assert.Equal(0, coin.transform.eulerAngles.y);
    }

    [Fact]
    public void WalkersMoveAtTheirSpeeds()
    {
        var walkers = new GameObject[] { Make("Player"), Make("Player"), Make("Player") };
        walkers[0].AddComponent<ToGo_>();
        walkers[1].AddComponent<ToGo1_>();
        walkers[2].AddComponent<speed_>();
        // With D held for one second, ToGo_ and ToGo1_ reach x = 9 and speed_ reaches 6, which
        // makes 9 and 6 units per second.
        Engine.Press(KeyCode.D);
        Engine.Step(50);
        Engine.Release(KeyCode.D);
        AssertAt(9, 0, walkers[0]); AssertAt(9, 0, walkers[1]); AssertAt(6, 0, walkers[2]);
        Engine.Press(KeyCode.A);
        Engine.Step(50);
        Engine.Release(KeyCode.A);
        // With A held, ToGo_ only gets back to 3, so it goes left at 6 per second, while ToGo1_
        // and speed_ return to 0.
        AssertAt(3, 0, walkers[0]); AssertAt(0, 0, walkers[1]); AssertAt(0, 0, walkers[2]);
    }

    [Fact]
    public void JumpOnlyWhileTouchingGrassOrOnjump()
    {
        var player = Make("Player");
        var body = player.AddComponent<Rigidbody2D>();
        player.AddComponent<ToJump_>();
        // This Step runs ToJump_'s Start before any jump.
        Engine.Step();
        // GetKeyDown holds only in the first of the two frames, because Step moves pressed keys
        // into down and clears them on the next frame. Release then ends GetKey.
        void Jump() { Engine.Press(KeyCode.Space); Engine.Step(2); Engine.Release(KeyCode.Space); }

        // Neither this jump, made with no contact, nor the one after touching an untagged wall may
        // change the velocity.
        Jump();
        Engine.Send("OnCollisionEnter2D", player, Make("wall"));
        Jump();
        Assert.Equal(0, body.velocity.y);
        var grass = Make("Grass", tag: "grass");
        Engine.Send("OnCollisionEnter2D", player, grass);
        // An accepted jump adds 6 to velocity.y as an impulse. Nothing else changes the velocity
        // here, so a second accepted jump from an onjump platform gives 12.
        Jump();
        Assert.Equal(6, body.velocity.y);
        // After leaving the grass, a jump does nothing and the velocity stays at 6.
        Engine.Send("OnCollisionExit2D", player, grass);
        Jump();
        Assert.Equal(6, body.velocity.y);
        Engine.Send("OnCollisionEnter2D", player, Make("Platform", tag: "onjump"));
        Jump();
        Assert.Equal(12, body.velocity.y);
    }

    [Fact]
    public void SpringPushesEachStepWhileTouched()
    {
        var player = Make("Player");
        var body = player.AddComponent<Rigidbody2D>();
        var spring = Make("Spring").AddComponent<Spring_>();
        spring.Player = player;
        spring.height = 5;
        Engine.Step();
        // Spring_ is on the first object of the Send, so its messages are about the player. Three
        // frames in contact give 3 × 5 = 15 at mass 1, and the two frames after the exit add
        // nothing.
        Engine.Send("OnCollisionEnter2D", spring.gameObject, player);
        Engine.Step(3);
        Assert.Equal(15, body.velocity.y);
        Engine.Send("OnCollisionExit2D", spring.gameObject, player);
        Engine.Step(2);
        Assert.Equal(15, body.velocity.y);
    }

    [Fact]
    public void CoinsScoreSpinAndThe14thLoadsLevel2()
    {
        var player = Make("Player");
        player.AddComponent<MoneyDestroy_>();
        var coin = Make("coin", tag: "coin");
        coin.AddComponent<RotMoney_>();
        // RotMoney_ turns the coin 3 degrees about y each frame, so 10 frames give 30.
        Engine.Step(10);
        Assert.Equal(30, coin.transform.eulerAngles.y, 3);

        // After the frame, the taken coin must read as null and the score text must show 1 of 14.
        Engine.Send("OnTriggerEnter2D", player, coin);
        Engine.Step();
        Assert.True(coin == null);
        Assert.Equal(new[] { "Score: 1 / 14 coins" }, Engine.Shown);
        // Starting from 12, the 13th coin keeps the empty scene and the 14th loads Level2.
        MoneyDestroy_.score = 12;
        Engine.Send("OnTriggerEnter2D", player, Make("coin", tag: "coin"));
        Assert.Equal("", Scene);
        Engine.Send("OnTriggerEnter2D", player, Make("coin", tag: "coin"));
        Assert.Equal("Level2", Scene);
    }

    [Fact]
    public void RespawnResetsScoreAndRefillsOnlyDestroyedSlots()
    {
        var spawn = Make("Spawn", 1, 2);
        var player = Make("Player", 50, 50);
        player.AddComponent<MoneyDestroy_>().Spawn = spawn;
        var coins = player.AddComponent<SpawnCoins>();
        coins.PrefabCoin = Make("coin", tag: "coin");
        coins.Spawn = spawn;
        // There are fourteen coin slots. Slots 0 and 5 are taken below and box slot 2 is destroyed
        // directly, so only these three slots are empty at the respawn.
        coins.Coin = Enumerable.Range(0, 14).Select(i => Make("coin", tag: "coin")).ToArray();
        var boxes = player.AddComponent<BoxSpawn>();
        boxes.PrefabBox = Make("box");
        boxes.Spawn = spawn;
        boxes.Boxes = new[] { Make("box"), Make("box (1)"), Make("box (2)") };
        var kept = coins.Coin[1];
        Engine.Send("OnTriggerEnter2D", player, coins.Coin[0]);
        Engine.Send("OnTriggerEnter2D", player, coins.Coin[5]);
        Object.Destroy(boxes.Boxes[2]);
        Assert.Equal(2, MoneyDestroy_.score);

        // A ReSpawn trigger sets the score to 0 and moves the player to Spawn at (1, 2). It also
        // refills only the empty slots with prefab clones, each at its own fixed place, so slot 1
        // keeps the very same coin.
        Engine.Send("OnTriggerEnter2D", player, Make("ReSpawn"));
        Assert.Equal(0, MoneyDestroy_.score);
        AssertAt(1, 2, player);
        Assert.Same(kept, coins.Coin[1]);
        // The names come from Instantiate, which appends (Clone) to the prefab's name.
        Assert.Equal(2, coins.Coin.Count(c => c.name == "coin(Clone)"));
        AssertAt(5.3f, -1.4f, coins.Coin[0]);
        AssertAt(-13.6f, 11.4f, coins.Coin[5]);
        Assert.Equal(new[] { "box", "box (1)", "box(Clone)" }, boxes.Boxes.Select(b => b.name));
        AssertAt(-19.2f, 1.13f, boxes.Boxes[2]);
    }

    [Fact]
    public void CountdownsShowMinutesAndEndTheLevel()
    {
        var clock = Make("Clock", 3, 3);
        clock.AddComponent<Time_>();
        // 60.03 s is just over one minute, so two frames of 0.02 s take it below 60 s and the
        // minutes shown drop from 2 to 1.
        Time_.Time = 60.03f;
        Engine.Step();
        Assert.Equal(new[] { "Time: 2 min(s)" }, Engine.Shown);
        Engine.Step();
        Assert.Equal(new[] { "Time: 1 min(s)" }, Engine.Shown);
        // Running out shows 0 and moves the clock's own object to (-24.13, -1.27). With 14 coins,
        // the next frame loads Level2.
        Time_.Time = 0.01f;
        Engine.Step();
        Assert.Equal(new[] { "Time: 0 min(s)" }, Engine.Shown);
        AssertAt(-24.13f, -1.27f, clock);
        MoneyDestroy_.score = 14;
        Engine.Step();
        Assert.Equal("Level2", Scene);

        // When Time1_ runs out with 14 coins, Level2 stays active and a new clock lives through a
        // frame showing 1 minute. With 13 coins it loads the Menu.
        Make("Clock").AddComponent<Time1_>();
        Engine.Step();
        Assert.Equal(new[] { "Time: 1 min" }, Engine.Shown);
        Time1_.Time = 0.01f;
        Engine.Step();
        Assert.Equal("Level2", Scene);
        var again = Make("Clock");
        again.AddComponent<Time1_>();
        Engine.Step();
        Assert.True(again != null);
        Assert.Equal(new[] { "Time: 1 min" }, Engine.Shown);
        MoneyDestroy_.score = 13;
        Time1_.Time = 0.01f;
        Engine.Step();
        Assert.Equal("Menu", Scene);
    }

    [Fact]
    public void HazardsSendThePlayerToSpawn()
    {
        var spawn = Make("Spawn", 1, 2);
        var player = Make("Player");
        var saw = Make("Saw");
        saw.AddComponent<Saw>().Spawn = spawn;
        var land = Make("Land").AddComponent<DiedLand>();
        Engine.Set(land, "Player", player);
        Engine.Set(land, "Spawn", spawn);
        var pit = Make("Pit").AddComponent<DiedPl_>();
        Engine.Set(pit, "Player", player);
        Engine.Set(pit, "Spawn", spawn);
        var zone = Make("Zone");
        zone.AddComponent<Destroy_>().Spawn_ = spawn;
        Engine.Step(10);
        // Saw turns 3 degrees about z each frame, so 10 frames give 30.
        Assert.Equal(30, saw.transform.eulerAngles.z, 3);

        // Each touch first puts the player at (9, 9), then expects it at Spawn (1, 2) or at the
        // place given.
        void Touch(string message, GameObject hazard, float x = 1, float y = 2)
        {
            player.transform.position = new Vector3(9, 9, 0);
            Engine.Send(message, player, hazard);
            AssertAt(x, y, player);
        }
        Touch("OnCollisionEnter2D", saw);
        Touch("OnTriggerEnter2D", land.gameObject);
        Touch("OnTriggerEnter2D", pit.gameObject);
        // Destroy_ moves the player when it leaves the zone, not when it enters.
        Touch("OnTriggerEnter2D", zone, 9, 9);
        Touch("OnTriggerExit2D", zone);
    }

    [Fact]
    public void ResetHazardsRestartTheLevel()
    {
        var player = Make("Player");
        var enemy = Make("Enemy");
        var middle = Make("SawMiddle");
        enemy.AddComponent<ToWalkEnemy_>().SawMiddle = middle;
        middle.AddComponent<SawMiddle_>().Enemy = enemy;
        var saw = Make("Saw").AddComponent<Saw_>();
        saw.Enemy = enemy;
        saw.SawMiddle = middle;
        var empty = Make("Empty").AddComponent<Empty_>();
        empty.Enemy = enemy;
        empty.SawMiddle = middle;

        // Every reset hazard is expected to put the player at (0, -27.5), the enemy at height 0.31
        // and the middle saw at x = 0, and to set Time_ back to 120 s and "2". Only the enemy's x
        // and the middle saw's y depend on which hazard was touched.
        void Touch(string message, GameObject hazard, float enemyX, float middleY)
        {
            player.transform.position = enemy.transform.position = middle.transform.position = new Vector3(9, 9, 0);
            Time_.Time = 30;
            Time_.TimeString_ = "1";
            Engine.Send(message, player, hazard);
            AssertAt(0, -27.5f, player);
            AssertAt(enemyX, 0.31f, enemy);
            AssertAt(0, middleY, middle);
            Assert.Equal(120, Time_.Time);
            Assert.Equal("2", Time_.TimeString_);
        }
        Touch("OnCollisionEnter2D", saw.gameObject, 40, 17);
        Touch("OnCollisionEnter2D", empty.gameObject, 40, 17);
        // Touching the middle saw itself leaves its y at 16.05 instead of 17, and touching the
        // enemy leaves its x at 27.93 instead of 40.
        Touch("OnTriggerEnter2D", middle, 40, 16.05f);
        Touch("OnTriggerEnter2D", enemy, 27.93f, 17);
    }

    [Fact]
    public void ResetHazardsPatrolAndClearPlatforms()
    {
        var middle = Make("SawMiddle");
        middle.AddComponent<SawMiddle_>();
        var enemy = Make("Enemy");
        enemy.AddComponent<ToWalkEnemy_>();
        // In one second the middle saw falls 9 and turns 150 degrees about z, and the enemy moves
        // 12 to the left.
        Engine.Step(50);
        AssertAt(0, -9, middle);
        AssertAt(-12, 0, enemy);
        Assert.Equal(150, middle.transform.eulerAngles.z, 3);
        // Dot3 and Dot1 reverse the two movers, so both are back at 0 after the next second. Dot4
        // and Dot2 reverse them again.
        Engine.Send("OnTriggerEnter2D", middle, Make("Dot3"));
        Engine.Send("OnTriggerEnter2D", enemy, Make("Dot1"));
        Engine.Step(50);
        AssertAt(0, 0, middle);
        AssertAt(0, 0, enemy);
        Engine.Send("OnTriggerEnter2D", middle, Make("Dot4"));
        Engine.Send("OnTriggerEnter2D", enemy, Make("Dot2"));
        Engine.Step(50);
        AssertAt(0, -9, middle);
        AssertAt(-12, 0, enemy);

        var empty = Make("Empty");
        empty.AddComponent<Empty_>();
        var saw = Make("Saw");
        saw.AddComponent<Saw_>();
        // ToWalkEnemy_ and Saw_ remove onjump platforms but keep grass, while Empty_ removes
        // onjump and grass but keeps a coin.
        var cleared = new[] { Make("a", tag: "onjump"), Make("b", tag: "onjump"), Make("c", tag: "grass"), Make("d", tag: "onjump") };
        var left = new[] { Make("e", tag: "grass"), Make("f", tag: "grass"), Make("g", tag: "coin") };
        Engine.Send("OnTriggerEnter2D", enemy, cleared[0]);
        Engine.Send("OnTriggerEnter2D", enemy, left[0]);
        Engine.Send("OnCollisionEnter2D", empty, cleared[1]);
        Engine.Send("OnCollisionEnter2D", empty, cleared[2]);
        Engine.Send("OnCollisionEnter2D", empty, left[2]);
        Engine.Send("OnCollisionEnter2D", saw, cleared[3]);
        Engine.Send("OnCollisionEnter2D", saw, left[1]);
        Assert.All(cleared, c => Assert.True(c == null));
        Assert.All(left, l => Assert.True(l != null));
    }

    [Fact]
    public void DestroyersRemoveOnlyTheirTargets()
    {
        var destroyBox = Make("DestroyBox");
        destroyBox.AddComponent<DestroyBox>();
        // DestroyBox goes by the Player tag: the tagged Hero is removed and the untagged object
        // named Player stays.
        var hero = Make("Hero", tag: "Player");
        var untagged = Make("Player");
        Engine.Send("OnCollisionEnter2D", destroyBox, hero);
        Engine.Send("OnCollisionEnter2D", destroyBox, untagged);
        Assert.True(hero == null);
        Assert.True(untagged != null);

        var crash = Make("CrashBox");
        crash.AddComponent<CrashBox_>();
        // CrashBox_ removes box through box (3) by name, while box (4) and crate remain.
        var boxes = new[] { "box", "box (1)", "box (2)", "box (3)", "box (4)", "crate" }.Select(n => Make(n)).ToArray();
        foreach (var box in boxes)
            Engine.Send("OnCollisionEnter2D", crash, box);
        Assert.Equal(new[] { "box (4)", "crate" }, boxes.Where(b => b != null).Select(b => b.name));
    }

    [Fact]
    public void MoversPatrolAndStartLate()
    {
        var enemy = Make("Enemy");
        enemy.AddComponent<enemy_>();
        var grass = Make("Grass");
        grass.AddComponent<MoveGrass3_>();
        var move = Make("Move");
        move.AddComponent<Move_>();
        var run = Make("Run");
        run.AddComponent<Run_>();
        // After three seconds, Move_ and Run_ still stand at 0, enemy_ has moved left at 3 per
        // second and MoveGrass3_ at 2 per second. In the fourth second, Move_ and Run_ set off at
        // 3.5 per second in opposite directions.
        Engine.Step(150);
        AssertAt(-9, 0, enemy); AssertAt(-6, 0, grass); AssertAt(0, 0, move); AssertAt(0, 0, run);
        Engine.Step(50);
        AssertAt(-12, 0, enemy); AssertAt(-8, 0, grass); AssertAt(-3.5f, 0, move); AssertAt(3.5f, 0, run);
        // Dot1 and DMG turn the movers right, so enemy_, MoveGrass3_ and Move_ each gain 3 in the
        // next second. Dot2 and D1MG then take 3 back.
        Engine.Send("OnTriggerEnter2D", enemy, Make("Dot1"));
        Engine.Send("OnTriggerEnter2D", grass, Make("DMG"));
        Engine.Send("OnTriggerEnter2D", move, Make("Dot1"));
        Engine.Step(50);
        AssertAt(-9, 0, enemy); AssertAt(-5, 0, grass); AssertAt(-0.5f, 0, move);
        Engine.Send("OnTriggerEnter2D", enemy, Make("Dot2"));
        Engine.Send("OnTriggerEnter2D", grass, Make("D1MG"));
        Engine.Send("OnTriggerEnter2D", move, Make("Dot2"));
        Engine.Step(50);
        AssertAt(-12, 0, enemy); AssertAt(-8, 0, grass); AssertAt(-3.5f, 0, move);
    }

    [Fact]
    public void LevelExitsLoadTheirScenes()
    {
        // QuitLevel_ loads the Menu only on Escape; a frame with no key keeps the empty scene.
        Make("Level").AddComponent<QuitLevel_>();
        Engine.Step();
        Assert.Equal("", Scene);
        Engine.Press(KeyCode.Escape);
        Engine.Step();
        Assert.Equal("Menu", Scene);

        var end = Make("End");
        end.AddComponent<LevelEnd_>();
        // LevelEnd_ leaves the scene alone for an untagged object named Player and loads Level2
        // for one tagged EL. LevelEnd2_ and LevelEnd3 act on an untagged object named Player and
        // load Level3 and the Menu.
        Engine.Send("OnTriggerEnter2D", Make("Player"), end);
        Assert.Equal("Menu", Scene);
        Engine.Send("OnTriggerEnter2D", Make("Crate", tag: "EL"), end);
        Assert.Equal("Level2", Scene);
        Engine.Send("OnTriggerEnter2D", Make("Player"), Make("End").AddComponent<LevelEnd2_>().gameObject);
        Assert.Equal("Level3", Scene);
        Engine.Send("OnTriggerEnter2D", Make("Player"), Make("End").AddComponent<LevelEnd3>().gameObject);
        Assert.Equal("Menu", Scene);
    }

    [Fact]
    public void OthersThanThePlayerChangeNothing()
    {
        var spawn = Make("Spawn", 1, 2);
        var player = Make("Player", 9, 9);
        var body = player.AddComponent<Rigidbody2D>();
        var stranger = Make("Stranger", 9, 9);
        var spring = Make("Spring").AddComponent<Spring_>();
        spring.Player = player;
        spring.height = 5;
        var saw = Make("Saw");
        saw.AddComponent<Saw>().Spawn = spawn;
        saw.AddComponent<Saw_>();
        saw.AddComponent<Empty_>();
        var zone = Make("Zone");
        zone.AddComponent<Destroy_>().Spawn_ = spawn;
        zone.AddComponent<LevelEnd2_>();
        zone.AddComponent<LevelEnd3>();
        zone.AddComponent<SawMiddle_>();
        zone.AddComponent<ToWalkEnemy_>();
        zone.AddComponent<DiedPl_>();
        // A reset hazard would set Time_ back to 120 s, so a value still at 30 shows that none
        // fired.
        Time_.Time = 30;
        Engine.Step();

        // An untagged object named Stranger touches every spring, hazard and exit here. Nothing
        // may move the stranger or the player, push the player's body, reset the clock or load a
        // scene.
        Engine.Send("OnCollisionEnter2D", stranger, spring.gameObject);
        Engine.Send("OnCollisionEnter2D", stranger, saw);
        Engine.Send("OnTriggerEnter2D", stranger, zone);
        Engine.Send("OnTriggerExit2D", stranger, zone);
        Engine.Step();
        AssertAt(9, 9, stranger);
        AssertAt(9, 9, player);
        Assert.Equal(0, body.velocity.y);
        Assert.Equal(30, Time_.Time);
        Assert.Equal("", Scene);
    }
}
