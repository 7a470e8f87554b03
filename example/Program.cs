// Partea lui Unity: scena, intrarile si cadrele
using System;
using UnityEngine;
using UnityEngine.UI;
using static UnityEngine.Component;

GameObject game = new("game"), edges = new("edges") { tag = "Edges" }, net = new("net");
var manager = game.AddComponent<GameManager>();
manager.scoreText = game.AddComponent<Text>();
manager.Balls = new[] { Ball("ball 1"), Ball("ball 2") };
manager.leftEdge = edges.AddComponent<BoxCollider2D>();
manager.rightEdge = edges.AddComponent<BoxCollider2D>();
manager.Net = net;
manager.inNet = net.AddComponent<EdgeCollider2D>();
manager.scoreAudio = new GameObject("score").AddComponent<AudioSource>();
manager.collisionAudio = new GameObject("collision").AddComponent<AudioSource>();
// Only these three objects get Update each frame and are searched by FindObjectOfType; the two
// balls and the audio objects are not added here.
scene.AddRange(new[] { game, edges, net });
// Awake and Start go once, in that order, to the game object's components only.
game.SendMessage("Awake");
game.SendMessage("Start");

string line;
// Commands are read until input ends or something calls Application.Quit.
while (Application.isPlaying && (line = Console.ReadLine()) != null)
{
    var words = line.Split(' ');
    // If no MoveBall sits on a scene object, this throws.
    var ball = FindObjectOfType<MoveBall>().gameObject;
    int frames = 1;
    switch (words[0])
    {
        case "down": ball.SendMessage("OnMouseDown"); break;
        // "up 1 2 3" queues one ended touch at (1, 2) with delta (0, 3).
        case "up": Input.touches = new[] { new Touch(new(float.Parse(words[1]), float.Parse(words[2])), new(0, float.Parse(words[3])), TouchPhase.Ended) }; break;
        case "net": ball.SendMessage("OnTriggerEnter2D", manager.inNet); break;
        // The collision comes from a fresh, unnamed object tagged with the second word.
        case "hit": ball.SendMessage("OnCollisionEnter2D", new Collision2D(new GameObject("") { tag = words[1] })); break;
        case "out": ball.transform.position = new(0, -2, 0); break;
        case "esc": Input.key = KeyCode.Escape; break;
        // Any other word is a frame count, so "5" runs five frames; a non-number throws.
        default: frames = int.Parse(words[0]); break;
    }
    for (int i = 0; i < frames; i++)
    {
        // A snapshot is used so that an Update adding or removing scene objects does not break the
        // loop.
        foreach (var obj in scene.ToArray())
            obj.SendMessage("Update");
        // After all Updates, each coroutine steps once, and finished ones are dropped.
        MonoBehaviour.coroutines.RemoveAll(c => !c.MoveNext());
        // Input lasts one frame. With a count of 0 this is skipped, so queued input waits for the
        // next command.
        Input.touches = new Touch[0];
        Input.key = KeyCode.None;
    }
    if (!Application.isPlaying)
        break;

    ball = FindObjectOfType<MoveBall>().gameObject;
    var speed = ball.GetComponent<Rigidbody2D>().velocity;
    var place = net.transform.position;
    Console.WriteLine($"score {manager.scoreText.text}, {ball.name} thrown {speed.x:0.0} {speed.y:0.0} size {ball.transform.localScale.x:0.00}, net at {place.x:0.0} {place.y:0.0}, edges {manager.leftEdge.enabled}");
}

GameObject Ball(string name)
{
    GameObject ball = new(name);
    ball.AddComponent<Rigidbody2D>();
    ball.AddComponent<SpriteRenderer>();
    ball.AddComponent<MoveBall>();
    return ball;
}
