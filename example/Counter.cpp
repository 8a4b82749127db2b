struct Counter
{
    Node* head;
    int count;
    Totals total;

    void Add(int amount)
    {
        count += amount;
        total.sum = head->next->value
                  + count;
    }
};
