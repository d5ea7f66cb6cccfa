/*
 * Drives the game from standard input: it registers the scene builders, loads TITLE, runs one
 * frame and prints the screen. Each input line then goes to Play, and the screen is printed again
 * unless Play returned an error message. Play either writes text into the name field or holds the
 * listed keys through a number of Engine.Frame calls. Screen walks the live objects and prints
 * their text, positions, HP bar width, particle plays and a count per tag.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

// Reads `FRAMES [KEY ...]` and `name TEXT` lines from standard input and prints the screen after each.
public static class Program
{
    public static void Main()
    {
        Scenes.Register();
        SceneManager.LoadScene("TITLE");
        Engine.Frame();
        Screen();
        string line;
        while ((line = Console.ReadLine()) != null)
        {
            // Play returns null on success and a message otherwise; every error path returns
            // before any frame runs, so the screen is not reprinted.
            string error = Play(line);
            if (error != null)
            {
                Console.WriteLine("error: " + error);
                continue;
            }
            Screen();
        }
    }

    static string Play(string line)
    {
        if (line.StartsWith("name "))
        {
            // The name field is found by its SAVE component among the live objects, so the command
            // only works in a scene that has one, as RESULT builds.
            GameObject field = Engine.Objects.FirstOrDefault(o => o.GetComponent<SAVE>() != null);
            if (field == null)
            {
                return "no name field in " + Engine.scene;
            }
            field.GetComponent<Text>().text = line.Substring(5);
            return null;
        }
        string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        // A non-number, zero or a negative count is rejected, so `0 Z` and `Z` both give this
        // error.
        if (words.Length == 0 || !int.TryParse(words[0], out int frames) || frames < 1)
        {
            return "expected `FRAMES [KEY ...]` or `name TEXT`, got `" + line + "`";
        }
        List<KeyCode> keys = new List<KeyCode>();
        foreach (string word in words.Skip(1))
        {
            // Enum.IsDefined rejects numeric words such as `42`, which Enum.TryParse alone would
            // accept as a key.
            if (!Enum.TryParse(word, out KeyCode key) || !Enum.IsDefined(key))
            {
                return "unknown key `" + word + "`; keys: " + string.Join(", ", Enum.GetNames<KeyCode>());
            }
            keys.Add(key);
        }
        // Keys are held only after every word has parsed, so a bad key leaves nothing held; `30 Z
        // UpArrow` runs 30 frames with both keys down, then releases them.
        keys.ForEach(Input.Hold);
        for (int i = 0; i < frames; i++)
        {
            Engine.Frame();
        }
        Input.ReleaseAll();
        return null;
    }

    static void Screen()
    {
        Console.WriteLine("== " + Engine.scene + " ==");
        foreach (GameObject o in Engine.Objects)
        {
            Text text = o.GetComponent<Text>();
            if (text != null)
            {
                // Line breaks become ` | ` so that each object's text stays on one printed line.
                Console.WriteLine(o.name + ": " + text.text?.Replace("\n", " | "));
            }
            if (o.GetComponent<Rigidbody2D>() != null)
            {
                Console.WriteLine(o.name + " at (" + o.transform.position.x.ToString("0.#") + ", " + o.transform.position.y.ToString("0.#") + ")");
            }
            if (o.GetComponent<HP>() != null)
            {
                Console.WriteLine("HP bar width: " + o.transform.localScale.x);
            }
            ParticleSystem particles = o.GetComponent<ParticleSystem>();
            if (particles != null)
            {
                Console.WriteLine("bomb particles played: " + particles.playCount);
            }
        }
        // Groups keep the order in which each tag first appears among the live objects.
        Console.WriteLine("tags: " + string.Join(", ", Engine.Objects.GroupBy(o => o.tag).Select(g => g.Key + " " + g.Count())));
    }
}
