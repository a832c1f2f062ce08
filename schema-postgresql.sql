-- PostgreSQL database of the sign-in and orders forms.
DROP TABLE IF EXISTS orders;
DROP TABLE IF EXISTS accounts;

CREATE TABLE accounts (
    id SERIAL PRIMARY KEY,
    fio VARCHAR(150) NOT NULL,
    login VARCHAR(50) NOT NULL UNIQUE,
    password VARCHAR(50) NOT NULL,
    role VARCHAR(20) NOT NULL
);

INSERT INTO accounts (fio, login, password, role) VALUES
    ('Иванов Иван Иванович', 'admin', 'admin', 'Администратор'),
    ('Петрова Мария Сергеевна', 'manager', 'manager', 'Менеджер'),
    ('Сидоров Пётр Алексеевич', 'client', 'client', 'Клиент'),
    ('Гостевой вход', 'guest', 'guest', 'Гость');

CREATE TABLE orders (
    id SERIAL PRIMARY KEY,
    order_date DATE NOT NULL,
    status VARCHAR(30) NOT NULL,
    account_id INT NOT NULL REFERENCES accounts (id)
);

INSERT INTO orders (order_date, status, account_id) VALUES
    ('2026-11-02', 'Новый', 3),
    ('2026-11-05', 'Выдан', 3),
    ('2026-11-20', 'В пути', 3);
