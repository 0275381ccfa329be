using System;
using System.Collections.Generic;
using System.Linq;

namespace DrariLix.Utilities
{
    /// <summary>
    /// Exhaustive (backtracking) packing of weighted items into a fixed number of bags of equal
    /// capacity. Pack returns one packing in which every item is placed, or null when there is
    /// none (or the search gives up after MAX_PASOS_DE_BUSQUEDA steps). An item heavier than the
    /// capacity may go only into an empty bag, alone, since such an item gets a label of its own.
    /// </summary>
    public class BagProblem
    {
        private const long MAX_PASOS_DE_BUSQUEDA = 2000000;

        public class Item
        {
            public string name;
            public decimal weight;

            public Item(string name, decimal weight)
            {
                this.name = name;
                this.weight = weight;
            }
        }

        public class Bag
        {
            public decimal capacity;
            public decimal load;
            public List<Item> contents = new List<Item>();

            public Bag(decimal capacity)
            {
                this.capacity = capacity;
            }
        }

        public class State
        {
            public List<Bag> bags = new List<Bag>();
        }

        private readonly int numberOfBags;
        private readonly decimal capacity;
        private readonly List<Item> items;
        private long pasos;

        public BagProblem(int bags, decimal capacity, List<Item> items)
        {
            this.numberOfBags = bags;
            this.capacity = capacity;
            this.items = items ?? new List<Item>();
        }

        public State Pack()
        {
            if (numberOfBags <= 0 || items.Count == 0)
            {
                return null;
            }

            // Heaviest first: the search fails early on the hard items.
            List<Item> ordered = items.OrderByDescending(i => i.weight).ToList();
            var bags = new Bag[numberOfBags];
            for (int b = 0; b < numberOfBags; b++)
            {
                bags[b] = new Bag(capacity);
            }

            pasos = 0;
            if (!Place(ordered, 0, bags))
            {
                return null;
            }

            var state = new State();
            state.bags.AddRange(bags.Where(b => b.contents.Count > 0));
            return state;
        }

        private bool Place(List<Item> ordered, int index, Bag[] bags)
        {
            if (index == ordered.Count)
            {
                return true;
            }
            if (++pasos > MAX_PASOS_DE_BUSQUEDA)
            {
                return false;
            }

            Item item = ordered[index];
            var loadsTried = new HashSet<decimal>();
            for (int b = 0; b < bags.Length; b++)
            {
                Bag bag = bags[b];
                bool fits = item.weight > capacity
                    ? bag.contents.Count == 0
                    : bag.load <= capacity && bag.load + item.weight <= capacity;

                // Two bags with the same load are interchangeable; trying one of them is enough.
                if (!fits || !loadsTried.Add(bag.load))
                {
                    continue;
                }

                bag.contents.Add(item);
                bag.load += item.weight;
                if (item.weight > capacity)
                {
                    // An oversized item fills its bag.
                    bag.load = decimal.MaxValue / 2;
                }

                if (Place(ordered, index + 1, bags))
                {
                    return true;
                }

                bag.contents.RemoveAt(bag.contents.Count - 1);
                bag.load = bag.contents.Sum(i => i.weight);
            }

            return false;
        }
    }
}
